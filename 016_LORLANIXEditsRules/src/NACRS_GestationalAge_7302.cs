/*
 * Edit 7302 sends only the activity code and the FK31007 value to the rule method for the record's
 * fiscal year. It does not send the arrival date that edit 7301 adds.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// History:    2024-10-17	Code Update for V24-25/
    /// </summary>
    /// <remarks>
    /// ACTIVE_DIS,ADM_DT,ADM_PROV,ADM_TMO,ADVR_HLTH_CND_AFF_SITN,DIS_TMO,EXTERNAL_MOTHER_INDICATOR,HSP_FUNDING_SRC,GEST_AGE_OBSTETRIC,POSTAL_CD
    /// </remarks>
    public class NACRS_GestationalAge_7302 : cEdit
    {
        public NACRS_GestationalAge_7302 (IModule module, bool externalOccurrence) : base(module, "7302", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // A null rule set for that year means the call is skipped.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.GestationalAge_7302(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.NACRS_ActivityCode], Module.Fields["FK31007"].FieldEdit());
        }
    }
}
