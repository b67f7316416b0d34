/*
 * Checks the field keyed "FK10309" by running DAD_DatePatientLeftED from the fiscal-year rule set,
 * feeding it record settings and three other fields of the same module.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
   public class DAD_DatePatientLeftED : cState
   {
      //CONSTRUCTOR    
      public DAD_DatePatientLeftED(IModule module, bool externalOccurrence) : base(module, "FK10309", externalOccurrence)
      {
      }

      public override void Validate(int occurrenceNumber, IStateResults stateResults)
      {
         DAD_StateMethodsBase stateMethodsBase = DAD_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear);
         // Inputs in order: the record's eIndex and eContext settings, then FieldEdit(1) of
         // "FK10310" (the key DAD_TimePatientLeftED checks), "FK10014" and "FK10306" (the key
         // DAD_EntryCode checks).
         stateResults.Include(stateMethodsBase?.DAD_DatePatientLeftED(this.Module.ModuleElement.RecordElement[eRecordSettingKey.eIndex], this.Module.ModuleElement.RecordElement[eRecordSettingKey.eContext], this.Module.Fields["FK10310"].FieldEdit(1), this.Module.Fields["FK10014"].FieldEdit(1), this.Module.Fields["FK10306"].FieldEdit(1)));
      }
   }
}
