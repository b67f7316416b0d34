/*
 * Applies edit "18 04 05 NS B" to the previous therapeutic abortions count. The count edit goes to
 * the rule method for the fiscal year with the institution edit and the record's tierSiteIHF
 * setting.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class SDS_NS_PreviousTherapeuticAbortions_18_04_05_B : cEdit
    {
        #region Constructors

        public SDS_NS_PreviousTherapeuticAbortions_18_04_05_B(IModule module, bool externalOccurrence) : base(module, "18 04 05 NS B", externalOccurrence)
        {

        }

        #endregion Constructors

        #region Methods
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Takes the same inputs as the "18 04 05 NL" edit. occurrenceNumber plays no part.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
            ?.NS_PreviousTherapeuticAbortions_18_04_05_B(messages
            , Module.Fields[FieldKeysSDS.InstitutionNumber].FieldEdit()
            , Module.ModuleElement.RecordElement[eRecordSettingKey.tierSiteIHF] //IntitutionNumber
            , Module.Fields[FieldKeysSDS.NumberPreviousTherapeuticAbortions].FieldEdit());
        }
        #endregion

    }
}
