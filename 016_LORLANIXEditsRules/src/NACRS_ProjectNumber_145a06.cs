/*
 * Edit 145a06 collects FieldEdits results for a run of FK312xx keys and passes them to the rule
 * method for the record's fiscal year, together with the activity code and the occurrence number.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// History:    2024-10-17	Code Update for V24-25/
    /// </summary>
    /// <remarks>
    /// Encounter_Cntr(Store MR_NUMBER),LANGUAGE,NAME_LAST,NAME_FIRST,NAME_MIDDLE,ADMIT_DTE,ADMIT_TIME,DISCH_DT,DISCH_TME,BIRTH_DT,SEX,CLIENTID,POSTAL_CD
    /// </remarks>
    public class NACRS_ProjectNumber_145a06 : cEdit
    {
        /// <summary>
        /// The edit identifier given to the base class is the string "145a06", which mixes digits
        /// and letters.
        /// </summary>
        public NACRS_ProjectNumber_145a06 (IModule module, bool externalOccurrence) : base(module, "145a06", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Here the activity code comes first and messages second, unlike the single-value
            // edits, and the caller's occurrence number is passed through unchanged. The 25 keys
            // run from FK31203 to FK31220, then from FK31223 to FK31229. They bind by position, so
            // adding or moving one shifts every later argument. A null rule set skips the call.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectNumber_145a06(Module.ModuleElement.RecordElement[eRecordSettingKey.NACRS_ActivityCode],
                messages, occurrenceNumber,
                Module.Fields["FK31203"].FieldEdits(),
                Module.Fields["FK31204"].FieldEdits(),
                Module.Fields["FK31205"].FieldEdits(),
                Module.Fields["FK31206"].FieldEdits(),
                Module.Fields["FK31207"].FieldEdits(),
                Module.Fields["FK31208"].FieldEdits(),
                Module.Fields["FK31209"].FieldEdits(),
                Module.Fields["FK31210"].FieldEdits(),
                Module.Fields["FK31211"].FieldEdits(),
                Module.Fields["FK31212"].FieldEdits(),
                Module.Fields["FK31213"].FieldEdits(),
                Module.Fields["FK31214"].FieldEdits(),
                Module.Fields["FK31215"].FieldEdits(),
                Module.Fields["FK31216"].FieldEdits(),
                Module.Fields["FK31217"].FieldEdits(),
                Module.Fields["FK31218"].FieldEdits(),
                Module.Fields["FK31219"].FieldEdits(),
                Module.Fields["FK31220"].FieldEdits(),
                Module.Fields["FK31223"].FieldEdits(),
                Module.Fields["FK31224"].FieldEdits(),
                Module.Fields["FK31225"].FieldEdits(),
                Module.Fields["FK31226"].FieldEdits(),
                Module.Fields["FK31227"].FieldEdits(),
                Module.Fields["FK31228"].FieldEdits(),
                Module.Fields["FK31229"].FieldEdits()
                );
            }
    }
}
