/*
 * Edit 6405 passes the activity code and the FK30905 and FK30903 values to the rule method for the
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
    public class NACRS_UnitRedBloodCells_6405 : cEdit
    {
        public NACRS_UnitRedBloodCells_6405 (IModule module, bool externalOccurrence) : base(module, "6405", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Edit 6402 reads FK30905 on its own, and edit 6305 also passes FK30903. A null rule
            // set skips the check.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.UnitRedBloodCells_6405(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.NACRS_ActivityCode], Module.Fields["FK30905"].FieldEdit(), Module.Fields["FK30903"].FieldEdit());
        }

    }
}
