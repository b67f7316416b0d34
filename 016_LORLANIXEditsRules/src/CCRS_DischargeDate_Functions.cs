/*
 * Builds the function group for the discharge-date key FK202223. It sets the module link, then
 * fiscal year, visit and search dates, and CCRS_CalculateLOS, then a default discharge date-time
 * and the discharge age.
 */
using LORLANIX.ClassInterfaces;
using System;

namespace LORLANIX.EditsRules
{
    [Serializable]
    public class CCRS_DischargeDate_Functions : cFunctions
    {
        public CCRS_DischargeDate_Functions(IModule module)
        {
            // This is the only date group shown that also includes CCRS_SetModuleLink.
            Include(new CCRS_SetModuleLink(module));
            Include(new CCRS_SetFiscalYear(module));
            Include(new CCRS_SetVisitDateTime(module));
            Include(new CCRS_SetSearchDate(module));
            Include(new CCRS_CalculateLOS(module));
            Include(new CCRS_DefaultDateTimeDisch(module));
            Include(new CCRS_CalculateDischargeAge(module));
        }
    }
}
