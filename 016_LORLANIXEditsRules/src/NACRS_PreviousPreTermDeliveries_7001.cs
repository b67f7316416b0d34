/*
 * Edit 7001 passes the activity code, the record's HSP_Arrival_dt setting and the FK31003 and
 * FK30014 values to the rule method for the record's fiscal year, which reports into messages.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// History:    2024-10-17	Code Update for V24-25/
    /// </summary>
    /// <remarks>
    /// ACTIVE_DIS,ADM_DT,ADM_PROV,ADM_TMO,PREV_PREM_DELS,POSTAL_CD,DIS_TMO,EXTERNAL_MOTHER_INDICATOR,FISCAL_YEAR,HSP_FUNDING_SRC
    /// </remarks>
    public class NACRS_PreviousPreTermDeliveries_7001 : cEdit
    {
        public NACRS_PreviousPreTermDeliveries_7001 (IModule module, bool externalOccurrence) : base(module, "7001", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The record-level values come from RecordElement and the field values from
            // Module.Fields. A null rule set skips the check.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PreviousPreTermDeliveries_7001(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.NACRS_ActivityCode], Module.ModuleElement.RecordElement[eRecordSettingKey.HSP_Arrival_dt], Module.Fields["FK31003"].FieldEdit(), Module.Fields["FK30014"].FieldEdit());
        }
    }
}
