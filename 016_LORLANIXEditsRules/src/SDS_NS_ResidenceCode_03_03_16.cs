/*
 * Applies edit "03 03 16 NS" to the residence code. It hands the fiscal-year rule method the
 * institution edit, the record's bypassCCC setting, and the entry code, admit category and
 * residence code edits.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class SDS_NS_ResidenceCode_03_03_16 : cEdit
    {
        #region Constructors

        public SDS_NS_ResidenceCode_03_03_16(IModule module, bool externalOccurrence) : base(module, "03 03 16 NS", externalOccurrence)
        {

        }

        #endregion Constructors

        #region Methods
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The record setting passed second is bypassCCC. occurrenceNumber is unused, and a
            // null Create result skips the call.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
            ?.NS_ResidenceCode_03_03_16(messages
            , Module.Fields[FieldKeysSDS.InstitutionNumber].FieldEdit()
            , Module.ModuleElement.RecordElement[eRecordSettingKey.bypassCCC] //bypass .Bypass_CCC_CMC_HC_LHIN_Provider()
            , Module.Fields[FieldKeysSDS.EntryCode].FieldEdit()//subvalidation condition
            , Module.Fields[FieldKeysSDS.AdmitCategory].FieldEdit()
            , Module.Fields[FieldKeysSDS.ResidenceCode].FieldEdit());
        }
        #endregion

    }
}
