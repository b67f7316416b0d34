using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// This functions combined were set as the Change Edit depended on the Database mView List and could not have more than one Edit per field.
    /// So these functions have been combined to one Controller.
    /// </summary>
    public class IRRS_LTC_MedicationOccurrenceCount_Functions : cFunctions
    {
        /// <summary>
        /// This runs when the medication field FK702802 changes and updates the medication count.
        /// </summary>
        public IRRS_LTC_MedicationOccurrenceCount_Functions(IModule module)
        {
            Include(new IRRS_LTC_SetMedicationOccCount(module));
        }
    }
}
