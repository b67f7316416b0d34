/*
 * Checks the register number under edit "01 10 16 NS" through the rule method for the fiscal year.
 * It passes the institution edit, the record's bypassCCC setting, and the register number, entry
 * code and admit category edits.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class SDS_NS_RegisterNumber_01_10_16 : cEdit
    {
        #region Constructors

        public SDS_NS_RegisterNumber_01_10_16(IModule module, bool externalOccurrence) : base(module, "01 10 16 NS", externalOccurrence)
        {

        }

        #endregion Constructors

        #region Methods
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Uses the same field inputs as the NB register number edit, with the bypassCCC
            // setting added as the second argument.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
            ?.NS_RegisterNumber_01_10_16(messages
            , Module.Fields[FieldKeysSDS.InstitutionNumber].FieldEdit()
            , Module.ModuleElement.RecordElement[eRecordSettingKey.bypassCCC]
            , Module.Fields[FieldKeysSDS.RegisterNumber].FieldEdit()
            , Module.Fields[FieldKeysSDS.EntryCode].FieldEdit()
            , Module.Fields[FieldKeysSDS.AdmitCategory].FieldEdit());
        }
        #endregion
    }
}
