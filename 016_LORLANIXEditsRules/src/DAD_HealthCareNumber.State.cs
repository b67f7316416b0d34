/*
 * Checks the field keyed "FK10102" by including the DAD_HealthCareNumber result from the rule set
 * for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
   public class DAD_HealthCareNumber : cState
   {
      //CONSTRUCTOR    
      public DAD_HealthCareNumber(IModule module, bool externalOccurrence) : base(module, "FK10102", externalOccurrence)
      {
      }

      public override void Validate(int occurrenceNumber, IStateResults stateResults)
      {
         DAD_StateMethodsBase stateMethodsBase = DAD_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear);
         // If the factory returns null for the year, ?. skips the rule and Include receives null.
         stateResults.Include(stateMethodsBase?.DAD_HealthCareNumber());
      }
   }
}
