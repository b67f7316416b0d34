/*
 * Checks the field keyed "FK10115" by running DAD_LastName from the rule set picked by the
 * record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
   public class DAD_LastName : cState
   {
      //CONSTRUCTOR    
      public DAD_LastName(IModule module, bool externalOccurrence) : base(module, "FK10115", externalOccurrence)
      {
      }

      public override void Validate(int occurrenceNumber, IStateResults stateResults)
      {
         DAD_StateMethodsBase stateMethodsBase = DAD_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear);
         // As with DAD_FirstName, the record's eIndex setting is the only input; ?. skips it when
         // the factory returned null.
         stateResults.Include(stateMethodsBase?.DAD_LastName(this.Module.ModuleElement.RecordElement[eRecordSettingKey.eIndex]));
      }
   }
}
