using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Episode Start Date (11 01 17 A): Episode start date in inpatient category or services data set not after episode end date
    /// Error Number: 20132
    /// MED A
    /// </summary>
    public class SDS_EpisodeStartDate_11_01_17_A : cEdit
    {
        /// <summary>
        /// The rule ID is "11 01 17a". The lowercase suffix must stay as it is wherever this ID is
        /// matched.
        /// </summary>
        public SDS_EpisodeStartDate_11_01_17_A(IModule module, bool externalOccurrence) :
            base(module, "11 01 17a", externalOccurrence) 
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // An external occurrence is passed to the edit as index 0 instead of the caller's
            // number.
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            // Start dates (FK21304) and end dates (FK21305) both go over as full occurrence lists,
            // so the edit can pair them by position. FK20302 and FK20303 contribute only their
            // first occurrence.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.EpisodeStartDate_11_01_17_A(
                messages, 
                occurrenceNumber,
                Module.Fields["FK21304"].FieldEdits(), 
                Module.Fields["FK21305"].FieldEdits(),
                Module.Fields["FK20302"].FieldEdit(1),
                Module.Fields["FK20303"].FieldEdit(1));
        }
    }
}
