/*
 * Runs the "07 01 08 NB" check by passing FK20014, the record's AgeYears setting and FK20903 to
 * the edit-method object chosen by fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class SDS_NB_MainPatientService_07_01_08 : cEdit
    {
        public SDS_NB_MainPatientService_07_01_08(IModule module, bool externalOccurrence) : base(module, "07 01 08 NB", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The ! only silences the nullable warning on AgeYears, and the ?. skips the check
            // when Create returns null.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NB_MainPatientService_07_01_08(messages, Module.Fields["FK20014"].FieldEdit(1), Module.ModuleElement.RecordElement[eRecordSettingKey.AgeYears]!, Module.Fields["FK20903"].FieldEdit(1));
        }
    }
}
