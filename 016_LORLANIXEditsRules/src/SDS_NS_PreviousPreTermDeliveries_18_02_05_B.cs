/*
 * Runs edit "18 02 05 NS B" on the previous pre-term deliveries count. It passes the institution
 * edit, the record's tierSiteIHF setting and the count edit to the rule method for the fiscal
 * year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class SDS_NS_PreviousPreTermDeliveries_18_02_05_B : cEdit
    {
        #region Constructors

        public SDS_NS_PreviousPreTermDeliveries_18_02_05_B(IModule module, bool externalOccurrence) : base(module, "18 02 05 NS B", externalOccurrence)
        {

        }

        #endregion Constructors

        #region Methods
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The inputs mirror the "18 02 05a NL" edit; only the rule method differs.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
            ?.NS_PreviousPreTermDeliveries_18_02_05_B(messages
            , Module.Fields[FieldKeysSDS.InstitutionNumber].FieldEdit()
            , Module.ModuleElement.RecordElement[eRecordSettingKey.tierSiteIHF] //InstitutionNumber
            , Module.Fields[FieldKeysSDS.NumberPreviousPreTermDeliveries].FieldEdit());
        }
        #endregion
    }
}
