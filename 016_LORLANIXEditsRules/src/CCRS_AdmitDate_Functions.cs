/*
 * Builds the function group the factory returns for FK200302. It covers fiscal year, visit
 * date-time and search date, CCRS_CalculateLOS, a default admit date-time, admission age, age
 * group, the next assessment date and a generated unique ID, all bound to one module.
 */
using LORLANIX.ClassInterfaces;
using System;

namespace LORLANIX.EditsRules
{
    [Serializable]
    public class CCRS_AdmitDate_Functions : cFunctions
    {
        public CCRS_AdmitDate_Functions(IModule module)
        {
            Include(new CCRS_SetFiscalYear(module));
            Include(new CCRS_SetVisitDateTime(module));
            Include(new CCRS_SetSearchDate(module));
            Include(new CCRS_CalculateLOS(module));
            Include(new CCRS_DefaultDateTimeAdmit(module));
            Include(new CCRS_CalculateAdmissionAge(module));
            Include(new CCRS_CalculateAgeGroup(module));
            Include(new CCRS_Default_NextAssessmentDate(module));
            Include(new CCRS_GenerateUniqueID_AA1(module));
        }
    }
}
