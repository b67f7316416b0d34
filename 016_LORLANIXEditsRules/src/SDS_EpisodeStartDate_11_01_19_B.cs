using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Episode Start Date (11 01 19 B):  Episode start date in some cases (based on service category and data submitter) not after facility closure date (date at which the facility identifier is considered no longer valid
    /// Error Number: 20136
    /// MED A
    /// </summary>
    public class SDS_EpisodeStartDate_11_01_19_B : cEdit
    {
        /// <summary>
        /// The rule ID is "11 01 19b", with a lowercase suffix. That string, not the class name,
        /// identifies the rule.
        /// </summary>
        public SDS_EpisodeStartDate_11_01_19_B(IModule module, bool externalOccurrence) :
            base(module, "11 01 19b", externalOccurrence) 
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // An external occurrence is reported to the edit as occurrence 0.
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            // All FK21304 occurrences are passed, plus only the first occurrences of FK20302 and
            // FK20402. Those two values decide, per the summary, when the closure-date check
            // applies.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.
                EpisodeStartDate_11_01_19_B(messages, occurrenceNumber, Module.Fields["FK21304"].FieldEdits(),
                Module.Fields["FK20302"].FieldEdit(1),Module.Fields["FK20402"].FieldEdit(1));
        }
    }
}
