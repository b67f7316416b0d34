/*
 * Validates the health care number under edit "03 01 09a NS". It passes the institution edit, the
 * record's bypassCCC_CMC_HC_LHIN_Provider setting, and the number, version, province and entry
 * code edits to the fiscal-year rule method.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class SDS_NS_HealthCareNumber_03_01_09_A : cEdit
    {
        #region Constructors

        public SDS_NS_HealthCareNumber_03_01_09_A(IModule module, bool externalOccurrence) : base(module, "03 01 09a NS", externalOccurrence)
        {

        }

        #endregion Constructors

        #region Methods
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Unlike the "03 01 09b NS" edit, this one also passes the HCNVersion field. Otherwise
            // the inputs and their order are the same.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
            ?.NS_HealthCareNumber_03_01_09_A(messages
            , Module.Fields[FieldKeysSDS.InstitutionNumber].FieldEdit()
            , Module.ModuleElement.RecordElement[eRecordSettingKey.bypassCCC_CMC_HC_LHIN_Provider] //bypass .Bypass_CCC_CMC_HC_LHIN_Provider()
            , Module.Fields[FieldKeysSDS.HealthCareNumber].FieldEdit()//subvalidation condition
            , Module.Fields[FieldKeysSDS.HCNVersion].FieldEdit()
            , Module.Fields[FieldKeysSDS.HCNProvince].FieldEdit()
            , Module.Fields[FieldKeysSDS.EntryCode].FieldEdit());
        }
        #endregion
    }
}
