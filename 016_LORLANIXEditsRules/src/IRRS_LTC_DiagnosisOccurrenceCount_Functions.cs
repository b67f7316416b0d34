using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// This functions combined were set as the Change Edit depended on the Database mView List and could not have more than one Edit per field.
    /// So these functions have been combined to one Controller.
    /// </summary>
    public class IRRS_LTC_DiagnosisOccurrenceCount_Functions : cFunctions
    {
        /// <summary>
        /// This runs when any of the diagnosis fields FK702152, FK702154 or FK702155 changes.
        /// </summary>
        public IRRS_LTC_DiagnosisOccurrenceCount_Functions(IModule module)
        {
            Include(new IRRS_LTC_SetDiagnosisOccCount(module));
        }
    }
}
