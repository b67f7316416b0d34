/*
 * Applies edit "04 13 16 NS" to the DatePatientLeftED field. It passes the institution edit, the
 * record's bypassCCC setting, the date edit and the entry code edit to the fiscal-year rule
 * method.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class SDS_NS_DatePatientLeftED_04_13_16 : cEdit
    {
        #region Constructors

        public SDS_NS_DatePatientLeftED_04_13_16(IModule module, bool externalOccurrence) : base(module, "04 13 16 NS", externalOccurrence)
        {

        }

        #endregion Constructors

        #region Methods
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Position matters here: the setting is the second argument and is read from the
            // record rather than from a field.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
            ?.NS_DatePatientLeftED_04_13_16(messages
            , Module.Fields[FieldKeysSDS.InstitutionNumber].FieldEdit()
            , Module.ModuleElement.RecordElement[eRecordSettingKey.bypassCCC] //bypass .Bypass_CCC()
            , Module.Fields[FieldKeysSDS.DatePatientLeftED].FieldEdit()//subvalidation condition
            , Module.Fields[FieldKeysSDS.EntryCode].FieldEdit());
        }
        #endregion
    }
}
