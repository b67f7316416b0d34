/*
 * Includes eight rules, in the order shown, for key FK30806; the duration, CJRR flag, reproductive
 * care, episode-number and occurrence-count rules also appear in the sets of other intervention or
 * problem fields.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_InterventionCode_Functions : cFunctions
    {
        public NACRS_InterventionCode_Functions(IModule module)
        {
            Include(new NACRS_SetVisitInterventionCode(module));
            Include(new NACRS_ClearIntervAttributes(module));
            Include(new NACRS_CalculateInterventionDuration(module));
            Include(new NACRS_CheckInterventionLinks(module));
            Include(new NACRS_SetCJRRFlag(module));
            Include(new NACRS_SetReproductiveCareFlag(module));
            Include(new NACRS_DefaultInterventionEpisodeNumber(module));
            Include(new NACRS_SetInterventionOccCount(module));
        }

    }
}
