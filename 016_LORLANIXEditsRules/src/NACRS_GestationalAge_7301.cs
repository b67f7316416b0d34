/*
 * Edit 7301 passes the activity code, the record's HSP_Arrival_dt setting and the FK31007 and
 * FK30014 values to the rule method for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// History:    2024-10-17	Code Update for V24-25/
    /// </summary>
    /// <remarks>
    /// ACTIVE_DIS,ADM_DT,ADM_PROV,ADM_TMO,DIS_TMO,EXTERNAL_MOTHER_INDICATOR,FISCAL_YEAR,GEST_AGE_OBSTETRIC,HSP_FUNDING_SRC,NB_GEST_AGE_WEEKS,POSTAL_CD
    /// </remarks>
    public class NACRS_GestationalAge_7301 : cEdit
    {
        public NACRS_GestationalAge_7301 (IModule module, bool externalOccurrence) : base(module, "7301", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Edits 7302 and 7401 also read FK31007. When the factory returns null for the year,
            // nothing is checked or reported.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.GestationalAge_7301(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.NACRS_ActivityCode], Module.ModuleElement.RecordElement[eRecordSettingKey.HSP_Arrival_dt], Module.Fields["FK31007"].FieldEdit(), Module.Fields["FK30014"].FieldEdit());
        }
    }
}
