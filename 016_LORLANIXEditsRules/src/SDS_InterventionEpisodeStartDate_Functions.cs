/*
 * Builds five rules on the given module and passes each to Include:
 * SDS_CalculateInterventionDuration, SDS_CalculatePreOpDays, SDS_CalculatePostOpDays,
 * SDS_DefaultDeathOR and SDS_DefaultInterventionEpisodeNumber, in that order.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    public class SDS_InterventionEpisodeStartDate_Functions : cFunctions
    {
        public SDS_InterventionEpisodeStartDate_Functions(IModule module)
        {
            Include(new SDS_CalculateInterventionDuration(module));
            Include(new SDS_CalculatePreOpDays(module));
            Include(new SDS_CalculatePostOpDays(module));
            Include(new SDS_DefaultDeathOR(module));
            Include(new SDS_DefaultInterventionEpisodeNumber(module));
        }
    }

}
