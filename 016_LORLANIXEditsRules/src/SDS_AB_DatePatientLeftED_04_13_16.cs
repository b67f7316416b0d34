/*
 * Runs the "04 13 16 AB" check by passing FK20014, the record's AgeYears, FK20309 and FK20306 to
 * the edit-method object chosen by fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class SDS_AB_DatePatientLeftED_04_13_16 : cEdit
    {
        public SDS_AB_DatePatientLeftED_04_13_16(IModule module, bool externalOccurrence) : base(module, "04 13 16 AB", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (ExternalOccurrence)
                occurrenceNumber = 0;
            // FK20309 comes before FK20306 here, and the target method reads its arguments by
            // position.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AB_DatePatientLeftED_04_13_16(messages, Module.Fields["FK20014"].FieldEdit(1), Module.ModuleElement.RecordElement[eRecordSettingKey.AgeYears]!, Module.Fields["FK20309"].FieldEdit(1), Module.Fields["FK20306"].FieldEdit(1));
        }
    }
}
