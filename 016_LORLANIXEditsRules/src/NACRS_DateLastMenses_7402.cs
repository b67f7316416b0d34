/*
 * Edit 7402 checks the FK31010 value together with the activity code, through the rule method for
 * the record's fiscal year. Edit 7401 also reads this key.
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
    public class NACRS_DateLastMenses_7402 : cEdit
    {
        public NACRS_DateLastMenses_7402 (IModule module, bool externalOccurrence) : base(module, "7402", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // If the factory has no rule set for that year, the ?. call adds no message.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DateLastMenses_7402(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.NACRS_ActivityCode], Module.Fields["FK31010"].FieldEdit());
        }
    }
}
