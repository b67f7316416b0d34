/*
 * Applies delivery time edit "18 07 05 NS". The institution edit, the record's tierSiteIHF setting
 * and the delivery time edit go to the rule method picked by fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class SDS_NS_DeliveryTime_18_07_05 : cEdit
    {
        #region Constructors

        public SDS_NS_DeliveryTime_18_07_05(IModule module, bool externalOccurrence) : base(module, "18 07 05 NS", externalOccurrence)
        {

        }

        #endregion Constructors

        #region Methods
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Skipped when Create returns null. occurrenceNumber is unused.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
            ?.NS_DeliveryTime_18_07_05(messages
            , Module.Fields[FieldKeysSDS.InstitutionNumber].FieldEdit()
            , Module.ModuleElement.RecordElement[eRecordSettingKey.tierSiteIHF] //IntitutionNumber
            , Module.Fields[FieldKeysSDS.DeliveryTime].FieldEdit());
        }
        #endregion

    }
}
