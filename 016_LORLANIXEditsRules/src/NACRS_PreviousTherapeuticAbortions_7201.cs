/*
 * Edit 7201 passes the activity code, the record's HSP_Arrival_dt setting and the FK31005 and
 * FK30014 values to the rule method chosen by the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// History:    2024-10-17	Code Update for V24-25/
    /// </summary>
    /// <remarks>
    /// ACTIVE_DIS,ADM_DT,ADM_PROV,ADM_TMO,PREV_THERAP_ABORTION,PREV_THERAP_ABORTION,DIS_TMO,EXTERNAL_MOTHER_INDICATOR,FISCAL_YEAR,HSP_FUNDING_SRC,POSTAL_CD
    /// </remarks>
    public class NACRS_PreviousTherapeuticAbortions_7201 : cEdit
    {
        public NACRS_PreviousTherapeuticAbortions_7201 (IModule module, bool externalOccurrence) : base(module, "7201", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Arguments bind by position, so the arrival date must stay before FK31005 and
            // FK30014. A null rule set skips the check.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PreviousTherapeuticAbortions_7201(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.NACRS_ActivityCode], Module.ModuleElement.RecordElement[eRecordSettingKey.HSP_Arrival_dt],Module.Fields["FK31005"].FieldEdit(), Module.Fields["FK30014"].FieldEdit());
        }
    }
}
