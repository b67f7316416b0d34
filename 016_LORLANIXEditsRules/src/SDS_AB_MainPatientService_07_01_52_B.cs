/*
 * Runs the "AB07 01 52B" check by passing FK20014, the record's Gender and ContinuingCareLOS
 * settings, FK20903 and FK20109 to the edit-method object chosen by fiscal year.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class SDS_AB_MainPatientService_07_01_52_B : cEdit
    {
        public SDS_AB_MainPatientService_07_01_52_B(IModule module, bool externalOccurrence) : base(module, "AB07 01 52B", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (ExternalOccurrence)
                occurrenceNumber = 0;
            // ContinuingCareLOS goes through cCommonMethods.ParseInteger before the call, whereas
            // Gender is passed as the raw setting, and its ! only suppresses the nullable warning.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AB_MainPatientService_07_01_52_B(messages, Module.Fields["FK20014"].FieldEdit(1), Module.ModuleElement.RecordElement[eRecordSettingKey.Gender]!, cCommonMethods.ParseInteger(Module.ModuleElement.RecordElement[eRecordSettingKey.ContinuingCareLOS]), Module.Fields["FK20903"].FieldEdit(1), Module.Fields["FK20109"].FieldEdit(1));
        }
    }
}
