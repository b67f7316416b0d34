/*
 * Runs the "03 21 08 AB" check by passing FK20014, the record's AgeYears setting and FK20221 to
 * the edit-method object chosen by fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class SDS_AB_Ancillary_03_21_08 : cEdit
    {
        public SDS_AB_Ancillary_03_21_08(IModule module, bool externalOccurrence) : base(module, "03 21 08 AB", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (ExternalOccurrence)
                occurrenceNumber = 0;
            // The ! only silences the nullable warning, so a null AgeYears is still passed on.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AB_Ancillary_03_21_08(messages, Module.Fields["FK20014"].FieldEdit(1), Module.ModuleElement.RecordElement[eRecordSettingKey.AgeYears]!, Module.Fields["FK20221"].FieldEdit(1));
        }
    }
}
