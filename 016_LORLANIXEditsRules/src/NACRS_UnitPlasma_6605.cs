/*
 * Edit 6605 passes the activity code and the FK30913 and FK30911 values to the rule method picked
 * by the record's fiscal year.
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
    public class NACRS_UnitPlasma_6605 : cEdit
    {
        public NACRS_UnitPlasma_6605 (IModule module, bool externalOccurrence) : base(module, "6605", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Edit 6602 reads FK30913 on its own. The two keys must follow the rule method's
            // parameter order, and a null rule set skips the call.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.UnitPlasma_6605(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.NACRS_ActivityCode], Module.Fields["FK30913"].FieldEdit(), Module.Fields["FK30911"].FieldEdit());
        }
    }
}
