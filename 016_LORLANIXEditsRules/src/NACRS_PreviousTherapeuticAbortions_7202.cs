/*
 * Edit 7202 sends the activity code and the FK31005 value to the rule method for the record's
 * fiscal year. Edit 7201 also reads this key.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// History:    2024-10-17	Code Update for V24-25/
    /// </summary>
    /// <remarks>
    /// ACTIVE_DIS,ADM_DT,ADM_PROV,ADM_TMO,ADVR_HLTH_CND_AFF_SITN,PREV_THERAP_ABORTION,DIS_TMO,EXTERNAL_MOTHER_INDICATOR,HSP_FUNDING_SRC,POSTAL_CD
    /// </remarks>
    public class NACRS_PreviousTherapeuticAbortions_7202 : cEdit
    {
        public NACRS_PreviousTherapeuticAbortions_7202 (IModule module, bool externalOccurrence) : base(module, "7202", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // When the factory has no rule set for that year, nothing is checked and no message is
            // added.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PreviousTherapeuticAbortions_7202(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.NACRS_ActivityCode], Module.Fields["FK31005"].FieldEdit());
        }
    }
}
