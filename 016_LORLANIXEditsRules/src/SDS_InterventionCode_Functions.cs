/*
 * Builds ten rules on the given module and passes each to Include in the listed order. The list
 * runs from SDS_SetVisitInterventionCode and SDS_ClearIntervAttributes, through
 * SDS_CalculatePreOpDays and SDS_CalculatePostOpDays, to SDS_DefaultInterventionEpisodeNumber and
 * SDS_SetIntervOccCount. SDS_ClearIntervAttributes sits right after the visit-code rule and before
 * the flag and category rules.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    public class SDS_InterventionCode_Functions : cFunctions
    {
        public SDS_InterventionCode_Functions(IModule module)
        {
            Include(new SDS_SetVisitInterventionCode(module));
            Include(new SDS_ClearIntervAttributes(module));
            Include(new SDS_SetReproductiveCareFlag(module));
            Include(new SDS_SetFlaggedInterventionCategory(module));
            Include(new SDS_CalculatePreOpDays(module));
            Include(new SDS_CalculatePostOpDays(module));
            Include(new SDS_CheckInterventionLinks(module));
            Include(new SDS_SetCJRRFlag(module));
            Include(new SDS_DefaultInterventionEpisodeNumber(module));
            Include(new SDS_SetIntervOccCount(module));
        }
    }

}
