/*
 * Checks the field keyed "FK10306" by including the DAD_EntryCode result from the rule set for the
 * record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
   public class DAD_EntryCode : cState
   {
      //CONSTRUCTOR    
      public DAD_EntryCode(IModule module, bool externalOccurrence) : base(module, "FK10306", externalOccurrence)
      {
      }

      public override void Validate(int occurrenceNumber, IStateResults stateResults)
      {
         DAD_StateMethodsBase stateMethodsBase = DAD_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear);
         // Several other checks read this same "FK10306" field as input; here the rule takes no
         // arguments.
         stateResults.Include(stateMethodsBase?.DAD_EntryCode());
      }
   }
}
