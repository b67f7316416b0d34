/*
 * Checks the field keyed "FK10305" by including the DAD_AdmitCategory result from the fiscal-year
 * rule set in the state results.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
   public class DAD_AdmitCategory : cState
   {
      //CONSTRUCTOR    
      public DAD_AdmitCategory(IModule module, bool externalOccurrence) : base(module, "FK10305", externalOccurrence)
      {
      }

      public override void Validate(int occurrenceNumber, IStateResults stateResults)
      {
         DAD_StateMethodsBase stateMethodsBase = DAD_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear);
         // When Create yields null for the fiscal year, the null-conditional call returns null
         // without running the rule.
         stateResults.Include(stateMethodsBase?.DAD_AdmitCategory());
      }
   }
}
