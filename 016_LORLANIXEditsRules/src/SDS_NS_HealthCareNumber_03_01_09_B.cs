/*
 * Runs edit "03 01 09b NS" on the health care number through the rule method chosen by fiscal
 * year. It passes the institution edit, the record's bypassCCC_CMC_HC_LHIN_Provider setting, and
 * the number, province and entry code edits.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class SDS_NS_HealthCareNumber_03_01_09_B : cEdit
    {
        #region Constructors

        public SDS_NS_HealthCareNumber_03_01_09_B(IModule module, bool externalOccurrence) : base(module, "03 01 09b NS", externalOccurrence)
        {

        }

        #endregion Constructors

        #region Methods
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // No version field is passed here, and occurrenceNumber is ignored.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
            ?.NS_HealthCareNumber_03_01_09_B(messages
            , Module.Fields[FieldKeysSDS.InstitutionNumber].FieldEdit()
            , Module.ModuleElement.RecordElement[eRecordSettingKey.bypassCCC_CMC_HC_LHIN_Provider] //bypass .Bypass_CCC_CMC_HC_LHIN_Provider()
            , Module.Fields[FieldKeysSDS.HealthCareNumber].FieldEdit()//subvalidation condition
            , Module.Fields[FieldKeysSDS.HCNProvince].FieldEdit()
            , Module.Fields[FieldKeysSDS.EntryCode].FieldEdit());
        }
        #endregion
    }
}
