/*
 * Passes SDS_CalculateInterventionDuration, SDS_DefaultDeathOR and
 * SDS_DefaultInterventionEpisodeNumber to Include. Unlike the start-date set, it omits
 * SDS_CalculatePreOpDays and SDS_CalculatePostOpDays.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    public class SDS_InterventionEpisodeStartTime_Functions : cFunctions
    {
        public SDS_InterventionEpisodeStartTime_Functions(IModule module)
        {
            Include(new SDS_CalculateInterventionDuration(module));
            Include(new SDS_DefaultDeathOR(module));
            Include(new SDS_DefaultInterventionEpisodeNumber(module));
        }
    }

}
