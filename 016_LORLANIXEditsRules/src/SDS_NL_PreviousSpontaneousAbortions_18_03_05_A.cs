/*
 * Checks the count of previous spontaneous abortions under code "18 03 05 NL". It forwards the
 * institution edit, the record's tierSiteIHF setting and the count edit to the rule method the
 * factory picks by fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class SDS_NL_PreviousSpontaneousAbortions_18_03_05_A : cEdit
    {
        #region Constructors

        public SDS_NL_PreviousSpontaneousAbortions_18_03_05_A(IModule module, bool externalOccurrence) : base(module, "18 03 05 NL", externalOccurrence)
        {

        }

        #endregion Constructors

        #region Methods
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Nothing runs when Create returns null for the fiscal year.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
            ?.NL_PreviousSpontaneousAbortions_18_03_05_A(messages
            , Module.Fields[FieldKeysSDS.InstitutionNumber].FieldEdit()
            , Module.ModuleElement.RecordElement[eRecordSettingKey.tierSiteIHF] //InstitutionNumber
            , Module.Fields[FieldKeysSDS.NumberPreviousSpontaneousAbortions].FieldEdit());
        }
        #endregion
    }
}
