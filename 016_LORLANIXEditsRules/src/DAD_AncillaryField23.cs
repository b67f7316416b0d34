/*
 * Checks the field keyed "FK10223" by running DAD_AncillaryField23 from the rule set picked for
 * the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
   public class DAD_AncillaryField23 : cState
   {
      //CONSTRUCTOR    
      public DAD_AncillaryField23(IModule module, bool externalOccurrence) : base(module, "FK10223", externalOccurrence)
      {
      }

      public override void Validate(int occurrenceNumber, IStateResults stateResults)
      {
         DAD_StateMethodsBase stateMethodsBase = DAD_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear);
         // The rule is given field "FK10014" as read by FieldEdit(1); with a null rule set that
         // argument is never evaluated and Include gets null.
         stateResults.Include(stateMethodsBase?.DAD_AncillaryField23(this.Module.Fields["FK10014"].FieldEdit(1)));
      }
   }
}
