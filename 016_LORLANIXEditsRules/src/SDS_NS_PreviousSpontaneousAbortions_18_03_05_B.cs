/*
 * Sends the institution edit, the record's tierSiteIHF setting and the previous spontaneous
 * abortions count edit to the "18 03 05 NS B" rule method picked by fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class SDS_NS_PreviousSpontaneousAbortions_18_03_05_B : cEdit
    {
        #region Constructors

        public SDS_NS_PreviousSpontaneousAbortions_18_03_05_B(IModule module, bool externalOccurrence) : base(module, "18 03 05 NS B", externalOccurrence)
        {

        }

        #endregion Constructors

        #region Methods
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Shares its inputs with the "18 03 05 NL" edit. occurrenceNumber is unused, and a
            // null Create result skips everything.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
            ?.NS_PreviousSpontaneousAbortions_18_03_05_B(messages
            , Module.Fields[FieldKeysSDS.InstitutionNumber].FieldEdit()
            , Module.ModuleElement.RecordElement[eRecordSettingKey.tierSiteIHF] //InstitutionNumber
            , Module.Fields[FieldKeysSDS.NumberPreviousSpontaneousAbortions].FieldEdit());
        }
        #endregion
    }
}
