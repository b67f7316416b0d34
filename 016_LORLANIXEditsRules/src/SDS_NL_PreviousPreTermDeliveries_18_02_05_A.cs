/*
 * Runs the "18 02 05a NL" check on previous pre-term deliveries. It gives the fiscal-year rule
 * method the institution edit, the record's tierSiteIHF setting and the pre-term delivery count
 * edit, in that order.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class SDS_NL_PreviousPreTermDeliveries_18_02_05_A : cEdit
    {
        #region Constructors

        public SDS_NL_PreviousPreTermDeliveries_18_02_05_A(IModule module, bool externalOccurrence) : base(module, "18 02 05a NL", externalOccurrence)
        {

        }

        #endregion Constructors

        #region Methods
        /// <summary>
        /// occurrenceNumber plays no part, because every input is a single value.
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
            ?.NL_PreviousPreTermDeliveries_18_02_05_A(messages
            , Module.Fields[FieldKeysSDS.InstitutionNumber].FieldEdit()
            , Module.ModuleElement.RecordElement[eRecordSettingKey.tierSiteIHF] //InstitutionNumber
            , Module.Fields[FieldKeysSDS.NumberPreviousPreTermDeliveries].FieldEdit());
        }
        #endregion
    }
}
