/*
 * Edit 6702 passes the activity code and the FK30917 value to the rule method selected by the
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
    public class NACRS_UnitAlbumin_6702 : cEdit
    {
        public NACRS_UnitAlbumin_6702 (IModule module, bool externalOccurrence) : base(module, "6702", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Edit 6705 also reads FK30917. If the factory returns null for that year, no check
            // runs and messages stays unchanged.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.UnitAlbumin_6702(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.NACRS_ActivityCode], Module.Fields["FK30917"].FieldEdit());
        }

    }
}
