/*
 * Passes new SDS_CalculateInterventionDuration and SDS_DefaultDeathOR instances, both built on the
 * given module, to Include in that order.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    public class SDS_InterventionEpisodeEndDate_Functions : cFunctions
    {
        public SDS_InterventionEpisodeEndDate_Functions(IModule module)
        {
            Include(new SDS_CalculateInterventionDuration(module));
            Include(new SDS_DefaultDeathOR(module));
        }
    }

}
