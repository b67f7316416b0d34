/*
 * Edit 6805 passes the activity code and the FK30921 and FK30919 values to the rule method for the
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
    public class NACRS_UnitOtherBlood_6805 : cEdit
    {
        public NACRS_UnitOtherBlood_6805 (IModule module, bool externalOccurrence) : base(module, "6805", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Edits 6203 and 6305 also read FK30919. The values bind by position, and a null rule
            // set skips the check.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.UnitOtherBlood_6805(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.NACRS_ActivityCode], Module.Fields["FK30921"].FieldEdit(), Module.Fields["FK30919"].FieldEdit());
        }

    }
}
