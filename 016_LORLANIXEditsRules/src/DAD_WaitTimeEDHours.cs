/*
 * Checks the field keyed "FK10318" by adding the DAD_WaitTimeEDHours result of the record's
 * fiscal-year rule set to the state results.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
   public class DAD_WaitTimeEDHours : cState
   {
      //CONSTRUCTOR    
      public DAD_WaitTimeEDHours(IModule module, bool externalOccurrence) : base(module, "FK10318", externalOccurrence)
      {
      }

      public override void Validate(int occurrenceNumber, IStateResults stateResults)
      {
         DAD_StateMethodsBase stateMethodsBase = DAD_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear);
         // If Create returns null for the fiscal year, the rule is not called and Include receives
         // null.
         stateResults.Include(stateMethodsBase?.DAD_WaitTimeEDHours());
      }
   }
}
