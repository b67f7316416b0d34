/*
 * Forwards the institution edit, the record's tierSiteIHF setting and the previous therapeutic
 * abortions count edit to the fiscal-year rule method as edit "18 04 05 NL".
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class SDS_NL_PreviousTherapeuticAbortions_18_04_05_A : cEdit
    {
        #region Constructors

        public SDS_NL_PreviousTherapeuticAbortions_18_04_05_A(IModule module, bool externalOccurrence) : base(module, "18 04 05 NL", externalOccurrence)
        {

        }

        #endregion Constructors

        #region Methods
        /// <summary>
        /// Ignores occurrenceNumber. All arguments are passed by position, so their order must
        /// match the rule method's parameter list.
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
            ?.NL_PreviousTherapeuticAbortions_18_04_05_A(messages
            , Module.Fields[FieldKeysSDS.InstitutionNumber].FieldEdit()
            , Module.ModuleElement.RecordElement[eRecordSettingKey.tierSiteIHF] //IntitutionNumber
            , Module.Fields[FieldKeysSDS.NumberPreviousTherapeuticAbortions].FieldEdit());
        }
        #endregion

    }
}
