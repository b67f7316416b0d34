/*
 * Runs the previous psychiatric admit rule. The fiscal-year method set reads the RecordFinanc,
 * RecordMain and RecordType settings and all PatientService edits, returns a result, and that
 * result is passed to stateResults.Include.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_PreviousPsychiatricAdmit : cState//DAD215
    {
        public DAD_PreviousPsychiatricAdmit(IModule module,
            bool externalOccurrence)
            : base(module, "FK11607", externalOccurrence)
        { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            var stateMethods = DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // The inputs match the legal status change rule; if Create returns null, Include
            // receives null.
            stateResults.Include(
                stateMethods?.DAD_PreviousPsychiatricAdmit(
                    Module.ModuleElement.RecordElement[eRecordSettingKey.RecordFinanc],
                    Module.ModuleElement.RecordElement[eRecordSettingKey.RecordMain],
                    Module.ModuleElement.RecordElement[eRecordSettingKey.RecordType],
                    Module.Fields[FieldKeysDAD.PatientService].FieldEdits()));
        }
    }
}
