/*
 * Checks the field keyed "FK10302" by running DAD_AdmitDate from the fiscal-year rule set and
 * including its outcome in the state results.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
   public class DAD_AdmissionDate : cState
   {
      //CONSTRUCTOR    
      public DAD_AdmissionDate(IModule module, bool externalOccurrence) : base(module, "FK10302", externalOccurrence)
      {
      }

      public override void Validate(int occurrenceNumber, IStateResults stateResults)
      {
         DAD_StateMethodsBase stateMethodsBase = DAD_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear);
         // The module's IsProfile flag and ModuleID go to the rule unchanged; a null rule set from
         // the factory means no rule runs and Include receives null.
         stateResults.Include(stateMethodsBase?.DAD_AdmitDate(this.Module.ModuleElement.IsProfile, this.Module.ModuleElement.ModuleID));
      }
   }
}
