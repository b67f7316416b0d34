/*
 * Checks the field keyed "FK10308" by running DAD_ReAdmitCode from the fiscal-year rule set,
 * passing record settings and the entry code field.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
   public class DAD_ReAdmitCode : cState
   {
      //CONSTRUCTOR    
      public DAD_ReAdmitCode(IModule module, bool externalOccurrence) : base(module, "FK10308", externalOccurrence)
      {
      }

      public override void Validate(int occurrenceNumber, IStateResults stateResults)
      {
         DAD_StateMethodsBase stateMethodsBase = DAD_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear);
         // Inputs in order: the record's eIndex and eContext settings, then FieldEdit(1) of
         // "FK10306", the key DAD_EntryCode checks; none is read when the rule set is null.
         stateResults.Include(stateMethodsBase?.DAD_ReAdmitCode(this.Module.ModuleElement.RecordElement[eRecordSettingKey.eIndex], this.Module.ModuleElement.RecordElement[eRecordSettingKey.eContext], this.Module.Fields["FK10306"].FieldEdit(1)));
      }
   }
}
