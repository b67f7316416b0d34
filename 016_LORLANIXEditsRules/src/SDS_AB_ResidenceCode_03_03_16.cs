/*
 * Runs the "03 03 16 AB" check by passing FK20014, FK20105 and the record's AgeYears setting to
 * the edit-method object chosen by fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class SDS_AB_ResidenceCode_03_03_16 : cEdit
    {
        public SDS_AB_ResidenceCode_03_03_16(IModule module, bool externalOccurrence) : base(module, "03 03 16 AB", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (ExternalOccurrence)
                occurrenceNumber = 0;
            // AgeYears is the last argument here, unlike the other AB age-based edits, and the
            // method reads its arguments by position.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AB_ResidenceCode_03_03_16(messages, Module.Fields["FK20014"].FieldEdit(1), Module.Fields["FK20105"].FieldEdit(1), Module.ModuleElement.RecordElement[eRecordSettingKey.AgeYears]!);
        }
    }
}
