using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// This functions combined were set as the Change Edit depended on the Database mView List and could not have more than one Edit per field.
    /// So these functions have been combined to one Controller.
    /// </summary>
    public class IRRS_LTC_BirthDate_Functions : cFunctions
    {
        /// <summary>
        /// These edits run when the birth date changes. Every age value derived from it is
        /// recomputed.
        /// </summary>
        public IRRS_LTC_BirthDate_Functions(IModule module)
        {
            Include(new IRRS_LTC_CalculateAge(module));
            Include(new IRRS_LTC_CalculateDischargeAge(module));
            Include(new IRRS_LTC_CalculateAgeGroup(module));
        }
    }
}
