/*
 * Checks the field keyed "FK10311" by including the DAD_WaitTimeED result from the rule set for
 * the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
   public class DAD_WaitTimeED : cState
   {
      //CONSTRUCTOR    
      public DAD_WaitTimeED(IModule module, bool externalOccurrence) : base(module, "FK10311", externalOccurrence)
      {
      }

      public override void Validate(int occurrenceNumber, IStateResults stateResults)
      {
         DAD_StateMethodsBase stateMethodsBase = DAD_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear);
         // The rule takes no arguments; a null rule set makes ?. pass null to Include.
         stateResults.Include(stateMethodsBase?.DAD_WaitTimeED());
      }
   }
}
