/*
 * Edit 6301 gathers the activity code and the values under FK30902, FK30923 and FK30014, then
 * passes them to the rule method picked by the record's fiscal year, which decides what goes into
 * messages.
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
    public class NACRS_AutologousBloodTransfusion_6301 : cEdit
    {
        public NACRS_AutologousBloodTransfusion_6301 (IModule module, bool externalOccurrence) : base(module, "6301", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // If the factory has no rule set for the fiscal year, the ?. call does nothing and no
            // message is added.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AutologousBloodTransfusion_6301(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.NACRS_ActivityCode], Module.Fields["FK30902"].FieldEdit(), Module.Fields["FK30923"].FieldEdit(), Module.Fields["FK30014"].FieldEdit());
        }

    }
}
