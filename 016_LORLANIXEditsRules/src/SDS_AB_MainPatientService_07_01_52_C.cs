/*
 * Runs the "AB07 01 52C" check with the same inputs as the B variant but calls
 * AB_MainPatientService_07_01_52_C on the edit-method object chosen by fiscal year.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class SDS_AB_MainPatientService_07_01_52_C : cEdit
    {
        public SDS_AB_MainPatientService_07_01_52_C(IModule module, bool externalOccurrence) : base(module, "AB07 01 52C", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (ExternalOccurrence)
                occurrenceNumber = 0;
            // ContinuingCareLOS is converted by cCommonMethods.ParseInteger, and Gender is passed
            // as is; the ?. skips everything when Create returns null.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AB_MainPatientService_07_01_52_C(messages, Module.Fields["FK20014"].FieldEdit(1), Module.ModuleElement.RecordElement[eRecordSettingKey.Gender]!, cCommonMethods.ParseInteger(Module.ModuleElement.RecordElement[eRecordSettingKey.ContinuingCareLOS]), Module.Fields["FK20903"].FieldEdit(1), Module.Fields["FK20109"].FieldEdit(1));
        }
    }
}
