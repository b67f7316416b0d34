/*
 * Edit 6901 passes the activity code, the record's HSP_Arrival_dt setting and the FK31002 and
 * FK30014 values to the rule method for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// History:    2024-10-17	Code Update for V24-25/
    /// </summary>
    /// <remarks>
    /// ACTIVE_DIS,ADM_DT,ADM_PROV,ADM_TMO,PREV_FULL_TERM_DELS_BY_SING_VAGINAL_DEL,DIS_TMO,EXTERNAL_MOTHER_INDICATOR,FISCAL_YEAR,HSP_FUNDING_SRC,POSTAL_CD
    /// </remarks>
    public class NACRS_PreviousTermDeliveries_6901 : cEdit
    {
        public NACRS_PreviousTermDeliveries_6901 (IModule module, bool externalOccurrence) : base(module, "6901", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Edit 6902 reads the same FK31002 key. A null rule set from the factory means no
            // check runs and messages is left as is.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PreviousTermDeliveries_6901(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.NACRS_ActivityCode], Module.ModuleElement.RecordElement[eRecordSettingKey.HSP_Arrival_dt], Module.Fields["FK31002"].FieldEdit(), Module.Fields["FK30014"].FieldEdit());
        }
    }
}
