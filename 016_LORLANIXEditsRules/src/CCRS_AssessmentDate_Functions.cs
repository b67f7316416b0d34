/*
 * Builds the function group the factory returns for FK200208. It matches the admit-date group
 * except that it has no default admit date-time and no unique-ID generation.
 */
using LORLANIX.ClassInterfaces;
using System;

namespace LORLANIX.EditsRules
{
    [Serializable]
    public class CCRS_AssessmentDate_Functions : cFunctions
    {
        public CCRS_AssessmentDate_Functions(IModule module)
        {
            Include(new CCRS_SetFiscalYear(module));
            Include(new CCRS_SetVisitDateTime(module));
            Include(new CCRS_SetSearchDate(module));
            Include(new CCRS_CalculateLOS(module));
            Include(new CCRS_CalculateAdmissionAge(module));
            Include(new CCRS_CalculateAgeGroup(module));
            Include(new CCRS_Default_NextAssessmentDate(module));
        }
    }
}
