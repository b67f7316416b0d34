/*
 * Validates intervention provider numbers for edit "11 06 54 NS" against service, episode start
 * date, attribute status, OOH indicator, pre-admit flag and intervention code. All of these are
 * passed through FieldEdits(), together with an occurrence number and the institution edit, to the
 * fiscal-year rule method.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{

    public class SDS_NS_InterventionProviderNumber_11_06_54 : cEdit
    {
        #region Constructors

        public SDS_NS_InterventionProviderNumber_11_06_54(IModule module, bool externalOccurrence) : base(module, "11 06 54 NS", externalOccurrence)
        {
        }

        #endregion Constructors
        #region Methods
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // When the base ExternalOccurrence flag is set, the caller's occurrence is replaced by
            // 0. For example, a call with 3 reaches the rule method as 0, while without the flag
            // the 3 is passed unchanged.
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
            ?.NS_InterventionProviderNumber_11_06_54(messages
            , occurrenceNumber
            , Module.Fields[FieldKeysSDS.InstitutionNumber].FieldEdit()
            , Module.Fields[FieldKeysSDS.IntervProviderNumber].FieldEdits() //uses counter until [intIntervID_[X]] is determined
            , Module.Fields[FieldKeysSDS.IntervProviderService].FieldEdits()
            , Module.Fields[FieldKeysSDS.IntervEpisodeStartDate].FieldEdits()
            , Module.Fields[FieldKeysSDS.IntervAttributeStatus].FieldEdits()
            , Module.Fields[FieldKeysSDS.IntervOOHIndicator].FieldEdits()
            , Module.Fields[FieldKeysSDS.IntervPreAdmitFlag].FieldEdits()
            , Module.Fields[FieldKeysSDS.InterventionCode].FieldEdits());
        }
        #endregion
    }
}
