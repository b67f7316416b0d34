/*
 * Runs the legal status change rule. The fiscal-year method set reads the RecordFinanc, RecordMain
 * and RecordType settings plus all PatientService edits and returns a result, which is passed to
 * stateResults.Include.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_LegalStatusChange : cState //DAD161
    {
        public DAD_LegalStatusChange(IModule module,
            bool externalOccurrence)
            : base(module, "FK11604", externalOccurrence)
        { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            var stateMethods = DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // If Create returns null, ?. makes the argument null rather than throwing, and Include
            // receives that null.
            stateResults.Include(
                stateMethods?.DAD_LegalStatusChange(
                    Module.ModuleElement.RecordElement[eRecordSettingKey.RecordFinanc],
                    Module.ModuleElement.RecordElement[eRecordSettingKey.RecordMain],
                    Module.ModuleElement.RecordElement[eRecordSettingKey.RecordType],
                    Module.Fields[FieldKeysDAD.PatientService].FieldEdits()));
        }
    }
}
