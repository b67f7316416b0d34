/*
 * Edit 6802 sends the activity code and the FK30921 value to the rule method chosen by the
 * record's fiscal year.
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
    public class NACRS_UnitOtherBlood_6802 : cEdit
    {
        public NACRS_UnitOtherBlood_6802 (IModule module, bool externalOccurrence) : base(module, "6802", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Edit 6805 reads FK30921 first. A null rule set for that year means nothing is added
            // to messages.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.UnitOtherBlood_6802(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.NACRS_ActivityCode], Module.Fields["FK30921"].FieldEdit());
        }

    }
}
