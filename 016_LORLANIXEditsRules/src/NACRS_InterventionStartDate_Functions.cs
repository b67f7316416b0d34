/*
 * Includes NACRS_DefaultIntervEndDate, then NACRS_CalculateInterventionDuration, then
 * NACRS_DefaultInterventionEpisodeNumber for key FK30804; only this set brings in the end-date
 * default rule.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_InterventionStartDate_Functions : cFunctions
    {
        public NACRS_InterventionStartDate_Functions(IModule module)
        {
            Include(new NACRS_DefaultIntervEndDate(module));
            Include(new NACRS_CalculateInterventionDuration(module));
            Include(new NACRS_DefaultInterventionEpisodeNumber(module));
        }
    }
}
