/*
 * Edit 7002 checks the FK31003 value with the activity code, through the rule method for the
 * record's fiscal year. Edit 7001 also reads this key.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// History:    2024-10-17	Code Update for V24-25/
    /// </summary>
    /// <remarks>
    /// ACTIVE_DIS,ADM_DT,ADM_PROV,ADM_TMO,ADVR_HLTH_CND_AFF_SITN,PREV_PREM_DELS,DIS_TMO,EXTERNAL_MOTHER_INDICATOR,HSP_FUNDING_SRC,POSTAL_CD
    /// </remarks>
    public class NACRS_PreviousPreTermDeliveries_7002 : cEdit
    {
        public NACRS_PreviousPreTermDeliveries_7002 (IModule module, bool externalOccurrence) : base(module, "7002", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // When no rule set exists for that year, the null-conditional call does nothing, so no
            // message is added.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PreviousPreTermDeliveries_7002(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.NACRS_ActivityCode], Module.Fields["FK31003"].FieldEdit());
        }
    }
}
