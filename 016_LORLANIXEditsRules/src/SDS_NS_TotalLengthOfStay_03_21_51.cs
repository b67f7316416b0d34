/*
 * Validates total length of stay for edit "03 21 51 NS" via the rule method the factory selects by
 * fiscal year. Its inputs are the admission and discharge date edits, ancillary fields 21 and 22,
 * the institution edit and the record's bypassPatientTransfer setting.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class SDS_NS_TotalLengthOfStay_03_21_51 : cEdit
    {
        #region Constructors

        public SDS_NS_TotalLengthOfStay_03_21_51(IModule module, bool externalOccurrence) : base(module, "03 21 51 NS", externalOccurrence)
        {

        }

        #endregion Constructors

        #region Methods
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The bypassPatientTransfer setting is read from the record, not from a field, and
            // goes in second position. Nothing runs when Create returns null.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
            ?.NS_TotalLengthOfStay_03_21_51(messages
            , Module.Fields[FieldKeysSDS.InstitutionNumber].FieldEdit()
            , Module.ModuleElement.RecordElement[eRecordSettingKey.bypassPatientTransfer] //CalyearMinus5 .bypassPatientTransfer
            //IIF(CalyearMinus5<Year([t_RIIntSite.dRecDate]),t_RIIntSite.nTransFrom Is Not Null Or t_RIIntSite.dTransferOutDate Is Not Null,False)
            , Module.Fields[FieldKeysSDS.AdmissionDate].FieldEdit()
            , Module.Fields[FieldKeysSDS.DischargeDate].FieldEdit()
            , Module.Fields[FieldKeysSDS.AncillaryField21].FieldEdit()
            , Module.Fields[FieldKeysSDS.AncillaryField22].FieldEdit());
        }
        #endregion

    }
}
