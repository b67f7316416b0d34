/*
 * Checks the field keyed "FK10117" by running DAD_FirstName from the rule set picked by the
 * record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
   public class DAD_FirstName : cState
   {
      //CONSTRUCTOR    
      public DAD_FirstName(IModule module, bool externalOccurrence) : base(module, "FK10117", externalOccurrence)
      {
      }

      public override void Validate(int occurrenceNumber, IStateResults stateResults)
      {
         DAD_StateMethodsBase stateMethodsBase = DAD_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear);
         // The only input is the record's eIndex setting, read from RecordElement by key; ?. skips
         // that read when the factory returned null.
         stateResults.Include(stateMethodsBase?.DAD_FirstName(this.Module.ModuleElement.RecordElement[eRecordSettingKey.eIndex]));
      }
   }
}
