/*
 * Checks the field keyed "FK10405" by adding the DAD_DischargeDisposition result from the record's
 * fiscal-year rule set to the state results.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
   public class DAD_DischargeDisposition : cState
   {
      //CONSTRUCTOR    
      public DAD_DischargeDisposition(IModule module, bool externalOccurrence) : base(module, "FK10405", externalOccurrence)
      {
      }

      public override void Validate(int occurrenceNumber, IStateResults stateResults)
      {
         DAD_StateMethodsBase stateMethodsBase = DAD_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear);
         // This rule needs no arguments; if no rule set comes back for the year, ?. passes null
         // on.
         stateResults.Include(stateMethodsBase?.DAD_DischargeDisposition());
      }
   }
}
