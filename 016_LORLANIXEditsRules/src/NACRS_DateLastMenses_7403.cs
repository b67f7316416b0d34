/*
 * Edit 7403 passes the activity code and the FK31010 and FK30210 values to the rule method chosen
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
    /// ACTIVE_DIS,ADM_DT,ADM_PROV,ADM_TMO,DATE_LAST_MENSES,DIS_TMO,EXTERNAL_MOTHER_INDICATOR,HSP_FUNDING_SRC,POSTAL_CD
    /// </remarks>
    public class NACRS_DateLastMenses_7403 : cEdit
    {
        public NACRS_DateLastMenses_7403 (IModule module, bool externalOccurrence) : base(module, "7403", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Arguments bind by position, so FK31010 and FK30210 must stay in this order. A null
            // rule set skips the check.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DateLastMenses_7403(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.NACRS_ActivityCode], Module.Fields["FK31010"].FieldEdit(), Module.Fields["FK30210"].FieldEdit());
        }

    }
}
