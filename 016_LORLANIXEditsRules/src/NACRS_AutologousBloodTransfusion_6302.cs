/*
 * Edit 6302 passes the activity code and the FK30923 value to the rule method for the record's
 * fiscal year, which reports into messages. Edits 6301 and 6305 read the same key.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// History:    2024-10-17	Code Update for V24-25/
    /// </summary>
    /// <remarks>
    /// ACTIVE_DIS,ADM_DT,ADM_PROV,ADM_TMO,DIS_TMO,EXTERNAL_MOTHER_INDICATOR,HSP_FUNDING_SRC,NB_GEST_AGE_WEEKS,NB_TYPE,PROCEDURE_CD,POSTAL_CD,PROCEDURE_DT
    /// </remarks>
    public class NACRS_AutologousBloodTransfusion_6302 : cEdit
    {
        public NACRS_AutologousBloodTransfusion_6302 (IModule module, bool externalOccurrence) : base(module, "6302", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // A null rule set from the factory skips the check, so a year without rules adds no
            // message.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AutologousBloodTransfusion_6302(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.NACRS_ActivityCode], Module.Fields["FK30923"].FieldEdit());
        }

    }
}
