/*
 * Checks the field keyed "FK10505" by running DAD_UniqueLifetimeID from the rule set picked by the
 * record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
   public class DAD_UniqueLifetimeID : cState
   {
      //CONSTRUCTOR    
      public DAD_UniqueLifetimeID(IModule module, bool externalOccurrence) : base(module, "FK10505", externalOccurrence)
      {
      }

      public override void Validate(int occurrenceNumber, IStateResults stateResults)
      {
         DAD_StateMethodsBase stateMethodsBase = DAD_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear);
         // Inputs are the record's eIndex setting and FieldEdit(1) of "FK10305", the key
         // DAD_AdmitCategory checks; both are skipped when the rule set is null.
         stateResults.Include(stateMethodsBase?.DAD_UniqueLifetimeID(this.Module.ModuleElement.RecordElement[eRecordSettingKey.eIndex], this.Module.Fields["FK10305"].FieldEdit(1)));
      }
   }
}
