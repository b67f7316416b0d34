/*
 * Checks the field keyed "FK10106" by adding the DAD_Gender result of the fiscal-year rule set to
 * the state results.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
   public class DAD_Gender : cState
   {
      //CONSTRUCTOR    
      public DAD_Gender(IModule module, bool externalOccurrence) : base(module, "FK10106", externalOccurrence)
      {
      }

      public override void Validate(int occurrenceNumber, IStateResults stateResults)
      {
         DAD_StateMethodsBase stateMethodsBase = DAD_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear);
         // No arguments are passed; a null rule set leaves Include with null.
         stateResults.Include(stateMethodsBase?.DAD_Gender());
      }
   }
}
