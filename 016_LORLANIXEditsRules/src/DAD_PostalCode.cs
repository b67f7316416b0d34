/*
 * Checks the field keyed "FK10104" by including the DAD_PostalCode result from the rule set for
 * the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
   public class DAD_PostalCode : cState
   {
      //CONSTRUCTOR    
      public DAD_PostalCode(IModule module, bool externalOccurrence) : base(module, "FK10104", externalOccurrence)
      {
      }

      public override void Validate(int occurrenceNumber, IStateResults stateResults)
      {
         DAD_StateMethodsBase stateMethodsBase = DAD_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear);
         // The rule takes no arguments; a null rule set from the factory leaves Include with null.
         stateResults.Include(stateMethodsBase?.DAD_PostalCode());
      }
   }
}
