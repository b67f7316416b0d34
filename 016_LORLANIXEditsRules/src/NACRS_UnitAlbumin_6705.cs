/*
 * Edit 6705 passes the activity code with the FK30917 and FK30915 values to the rule method for
 * the record's fiscal year.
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
    public class NACRS_UnitAlbumin_6705 : cEdit
    {
        public NACRS_UnitAlbumin_6705 (IModule module, bool externalOccurrence) : base(module, "6705", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Arguments bind by position, so FK30917 must stay before FK30915. A null rule set
            // skips the check.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.UnitAlbumin_6705(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.NACRS_ActivityCode], Module.Fields["FK30917"].FieldEdit(), Module.Fields["FK30915"].FieldEdit());
        }
    }
}
