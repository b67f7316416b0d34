/*
 * Checks the field keyed "FK10022" by running DAD_RegisterNumber from the rule set picked by the
 * record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
   public class DAD_RegisterNumber : cState
   {
      //CONSTRUCTOR    
      public DAD_RegisterNumber(IModule module, bool externalOccurrence) : base(module, "FK10022", externalOccurrence)
      {
      }

      public override void Validate(int occurrenceNumber, IStateResults stateResults)
      {
         DAD_StateMethodsBase stateMethodsBase = DAD_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear);
         // Inputs in order: the record's eIndex and eContext settings, then FieldEdit(1) of
         // "FK10306" and "FK10305", the keys DAD_EntryCode and DAD_AdmitCategory check.
         stateResults.Include(stateMethodsBase?.DAD_RegisterNumber(this.Module.ModuleElement.RecordElement[eRecordSettingKey.eIndex], this.Module.ModuleElement.RecordElement[eRecordSettingKey.eContext], this.Module.Fields["FK10306"].FieldEdit(1), this.Module.Fields["FK10305"].FieldEdit(1)));
      }
   }
}
