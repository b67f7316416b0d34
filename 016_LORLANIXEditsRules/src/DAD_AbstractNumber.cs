/*
 * Checks the field keyed "FK10018": it picks the rule set for the record's fiscal year and adds
 * that set's DAD_AbstractNumber result to the state results.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
   public class DAD_AbstractNumber : cState
   {
      //CONSTRUCTOR    
      public DAD_AbstractNumber(IModule module, bool externalOccurrence) : base(module, "FK10018", externalOccurrence)
      {
      }

      public override void Validate(int occurrenceNumber, IStateResults stateResults)
      {
         DAD_StateMethodsBase stateMethodsBase = DAD_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear);
         // If the factory returned null for this fiscal year, ?. skips the rule call and Include
         // is handed null.
         stateResults.Include(stateMethodsBase?.DAD_AbstractNumber());
      }
   }
}
