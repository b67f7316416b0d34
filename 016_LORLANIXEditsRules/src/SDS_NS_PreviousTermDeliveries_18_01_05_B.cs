/*
 * Checks the previous term deliveries count under edit "18 01 05 NS B". It gives the fiscal-year
 * rule method the institution edit, the record's tierSiteIHF setting and the count edit.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class SDS_NS_PreviousTermDeliveries_18_01_05_B : cEdit
    {
        #region Constructors

        public SDS_NS_PreviousTermDeliveries_18_01_05_B(IModule module, bool externalOccurrence) : base(module, "18 01 05 NS B", externalOccurrence)
        {

        }

        #endregion Constructors

        #region Methods
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // If no method set exists for the fiscal year, the call is skipped along with every
            // FieldEdit() inside it.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
            ?.NS_PreviousTermDeliveries_18_01_05_B(messages
            , Module.Fields[FieldKeysSDS.InstitutionNumber].FieldEdit()
            , Module.ModuleElement.RecordElement[eRecordSettingKey.tierSiteIHF] //IntitutionNumber
            , Module.Fields[FieldKeysSDS.NumberPreviousTermDeliveries].FieldEdit());
        }
        #endregion
    }
}
