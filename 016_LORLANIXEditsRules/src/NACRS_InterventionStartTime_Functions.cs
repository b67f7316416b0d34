/*
 * Includes NACRS_CalculateInterventionDuration and then NACRS_DefaultInterventionEpisodeNumber for
 * key FK30805, the start-date set without its end-date default rule.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_InterventionStartTime_Functions : cFunctions
    {
        public NACRS_InterventionStartTime_Functions(IModule module)
        {
            Include(new NACRS_CalculateInterventionDuration(module));
            Include(new NACRS_DefaultInterventionEpisodeNumber(module));
        }
    }
}
