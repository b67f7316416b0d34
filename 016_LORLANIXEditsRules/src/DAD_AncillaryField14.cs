/*
 * Checks the field keyed "FK10214" by running DAD_AncillaryField14 from the rule set picked for
 * the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
   public class DAD_AncillaryField14 : cState
   {
      //CONSTRUCTOR    
      public DAD_AncillaryField14(IModule module, bool externalOccurrence) : base(module, "FK10214", externalOccurrence)
      {
      }

      public override void Validate(int occurrenceNumber, IStateResults stateResults)
      {
         DAD_StateMethodsBase stateMethodsBase = DAD_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear);
         // Besides its own field, the rule reads "FK10014" through FieldEdit(1); a null rule set
         // from the factory skips both the lookup and the call.
         stateResults.Include(stateMethodsBase?.DAD_AncillaryField14(this.Module.Fields["FK10014"].FieldEdit(1)));
      }
   }
}
