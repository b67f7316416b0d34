/*
 * Checks the field keyed "FK10216" by running DAD_AncillaryField16 from the rule set picked for
 * the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
   public class DAD_AncillaryField16 : cState
   {
      //CONSTRUCTOR    
      public DAD_AncillaryField16(IModule module, bool externalOccurrence) : base(module, "FK10216", externalOccurrence)
      {
      }

      public override void Validate(int occurrenceNumber, IStateResults stateResults)
      {
         DAD_StateMethodsBase stateMethodsBase = DAD_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear);
         // The rule also gets field "FK10014" read with FieldEdit(1); if the factory returned
         // null, ?. skips both that lookup and the rule call.
         stateResults.Include(stateMethodsBase?.DAD_AncillaryField16(this.Module.Fields["FK10014"].FieldEdit(1)));
      }
   }
}
