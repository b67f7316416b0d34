using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// This functions combined were set as the Change Edit depended on the Database mView List and could not have more than one Edit per field.
    /// So these functions have been combined to one Controller.
    /// </summary>
    public class IRRS_LTC_UpdateDate_Functions : cFunctions
    {
        /// <summary>
        /// This set recomputes the fiscal year, visit and search dates, length of stay, age and age
        /// group.
        /// </summary>
        public IRRS_LTC_UpdateDate_Functions(IModule module)
        {
            Include(new IRRS_LTC_SetFiscalYear(module));
            Include(new IRRS_LTC_SetVisitDateTime(module));
            Include(new IRRS_LTC_SetSearchDate(module));
            Include(new IRRS_LTC_CalculateLOS(module));
            Include(new IRRS_LTC_CalculateAge(module));
            Include(new IRRS_LTC_CalculateAgeGroup(module));
        }
    }
}
