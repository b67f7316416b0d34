/*
 * Edit 7401 passes the activity code, the record's HSP_Arrival_dt setting and the values under
 * FK31010, FK31007 and FK30014 to the fiscal-year rule method, which reports into messages.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// History:    2024-10-17	Code Update for V24-25/
    /// </summary>
    /// <remarks>
    /// ACTIVE_DIS,ADM_DT,ADM_PROV,ADM_TMO,DATE_LAST_MENSES,DIS_TMO,EXTERNAL_MOTHER_INDICATOR,FISCAL_YEAR,GEST_AGE_OBSTETRIC,HSP_FUNDING_SRC,POSTAL_CD,BIRTH_DT
    /// </remarks>
    public class NACRS_DateLastMenses_7401 : cEdit
    {
        public NACRS_DateLastMenses_7401 (IModule module, bool externalOccurrence) : base(module, "7401", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The arrival date is read from the record element's settings rather than from
            // Module.Fields. A null rule set from the factory skips the check.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DateLastMenses_7401(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.NACRS_ActivityCode], Module.ModuleElement.RecordElement[eRecordSettingKey.HSP_Arrival_dt], Module.Fields["FK31010"].FieldEdit(), Module.Fields["FK31007"].FieldEdit(), Module.Fields["FK30014"].FieldEdit());
        }
    }
}
