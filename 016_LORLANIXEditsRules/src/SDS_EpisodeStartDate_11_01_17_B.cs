using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Episode Start Date (11 01 17 B): Episode start date in emergency category or services data set not after the episode end date
    /// Error Number: 20133
    /// MED A
    /// </summary>
    public class SDS_EpisodeStartDate_11_01_17_B : cEdit
    {
        /// <summary>
        /// The rule ID is "11 01 17b", the emergency counterpart of "11 01 17a".
        /// </summary>
        public SDS_EpisodeStartDate_11_01_17_B(IModule module, bool externalOccurrence) :
            base(module, "11 01 17b", externalOccurrence) 
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // An external occurrence is handed to the edit as 0.
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            // This mirrors 11 01 17a but passes FK20402 and FK20403 instead of FK20302 and
            // FK20303. As there, start and end date lists are passed whole.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.EpisodeStartDate_11_01_17_B(
                messages, 
                occurrenceNumber, 
                Module.Fields["FK21304"].FieldEdits(), 
                Module.Fields["FK21305"].FieldEdits(), 
                Module.Fields["FK20402"].FieldEdit(1),
                Module.Fields["FK20403"].FieldEdit(1));
        }
    }
}
