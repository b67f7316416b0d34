/*
 * Checks the field keyed "FK10303" by asking the rule set chosen for the record's fiscal year for
 * its DAD_AdmitTime result.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
   public class DAD_AdmissionTime : cState
   {
      //CONSTRUCTOR    
      public DAD_AdmissionTime(IModule module, bool externalOccurrence) : base(module, "FK10303", externalOccurrence)
      {
      }

      public override void Validate(int occurrenceNumber, IStateResults stateResults)
      {
         DAD_StateMethodsBase stateMethodsBase = DAD_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear);
         // The rule takes no arguments here; with no rule set for the year, ?. passes null to
         // Include.
         stateResults.Include(stateMethodsBase?.DAD_AdmitTime());
      }
   }
}
