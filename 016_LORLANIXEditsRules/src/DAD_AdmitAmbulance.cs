/*
 * Checks the field keyed "FK10307" through DAD_AdmitAmbulance on the rule set the factory returns
 * for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
   public class DAD_AdmitAmbulance : cState
   {
      //CONSTRUCTOR    
      public DAD_AdmitAmbulance(IModule module, bool externalOccurrence) : base(module, "FK10307", externalOccurrence)
      {
      }

      public override void Validate(int occurrenceNumber, IStateResults stateResults)
      {
         // The rule set is looked up on every Validate call, so it follows the record's current
         // FiscalYear rather than the one at construction.
         DAD_StateMethodsBase stateMethodsBase = DAD_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear);
         stateResults.Include(stateMethodsBase?.DAD_AdmitAmbulance());
      }
   }
}
