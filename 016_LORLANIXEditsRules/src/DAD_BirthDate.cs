/*
 * Checks the field keyed "FK10109" by adding the DAD_BirthDate result of the record's fiscal-year
 * rule set to the state results.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
   public class DAD_BirthDate : cState
   {
      //CONSTRUCTOR    
      public DAD_BirthDate(IModule module, bool externalOccurrence) : base(module, "FK10109", externalOccurrence)
      {
      }

      public override void Validate(int occurrenceNumber, IStateResults stateResults)
      {
         DAD_StateMethodsBase stateMethodsBase = DAD_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear);
         // The rule takes no arguments; when Create returns null, ?. hands null to Include instead
         // of calling it.
         stateResults.Include(stateMethodsBase?.DAD_BirthDate());
      }
   }
}
