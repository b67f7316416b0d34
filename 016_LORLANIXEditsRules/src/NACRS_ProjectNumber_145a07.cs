/*
 * Edit 145a07 passes the activity code, messages, the occurrence number and the FieldEdits result
 * for FK31203 to the rule method for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// History:    2024-10-17	Code Update for V24-25/
    /// </summary>
    /// <remarks>
    /// Encounter_Cntr(Store MR_NUMBER),LANGUAGE,NAME_LAST,NAME_FIRST,NAME_MIDDLE,ADMIT_DTE,ADMIT_TIME,DISCH_DT,DISCH_TME,BIRTH_DT,SEX,CLIENTID,POSTAL_CD,ADDRESS,CHART_NUM,MULTIBIRTH,PROPOSEDNAME
    /// </remarks>
    public class NACRS_ProjectNumber_145a07 : cEdit
    {
        public NACRS_ProjectNumber_145a07 (IModule module, bool externalOccurrence) : base(module, "145a07", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Edits 145a05 and 145a06 read the same FK31203 key with the same leading argument
            // order. A null rule set skips the call.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectNumber_145a07(Module.ModuleElement.RecordElement[eRecordSettingKey.NACRS_ActivityCode],
                messages, occurrenceNumber,
                Module.Fields["FK31203"].FieldEdits()
                );
        }
    }
}
