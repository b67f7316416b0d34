/*
 * Checks the field keyed "FK10402" by running DAD_DischargeDate from the fiscal-year rule set and
 * including its outcome in the state results.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
   public class DAD_DischargeDate : cState
   {
      //CONSTRUCTOR    
      public DAD_DischargeDate(IModule module, bool externalOccurrence) : base(module, "FK10402", externalOccurrence)
      {
      }

      public override void Validate(int occurrenceNumber, IStateResults stateResults)
      {
         DAD_StateMethodsBase stateMethodsBase = DAD_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear);
         // As in the admit date check, IsProfile and ModuleID are passed straight from the module
         // element; a null rule set means Include gets null.
         stateResults.Include(stateMethodsBase?.DAD_DischargeDate(this.Module.ModuleElement.IsProfile, this.Module.ModuleElement.ModuleID));
      }
   }
}
