/*
 * Builds the group for FK200506. It covers fiscal year, visit and search dates, CCRS_CalculateLOS,
 * admission age and age group, the assessment-date set without the next assessment date.
 */
using LORLANIX.ClassInterfaces;
using System;

namespace LORLANIX.EditsRules
{
    [Serializable]
    public class CCRS_UpdateDate_Functions : cFunctions
    {
        public CCRS_UpdateDate_Functions(IModule module)
        {
            Include(new CCRS_SetFiscalYear(module));
            Include(new CCRS_SetVisitDateTime(module));
            Include(new CCRS_SetSearchDate(module));
            Include(new CCRS_CalculateLOS(module));
            Include(new CCRS_CalculateAdmissionAge(module));
            Include(new CCRS_CalculateAgeGroup(module));
        }
    }
}
