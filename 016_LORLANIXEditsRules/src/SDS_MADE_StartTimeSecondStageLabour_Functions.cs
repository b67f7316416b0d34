/*
 * Includes the same pair as the second-stage start-date set,
 * SDS_CalculateMADE_FirstStageLabourDuration then SDS_CalculateMADE_SecondStageLabourDuration, as
 * fresh instances on the given module.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    public class SDS_MADE_StartTimeSecondStageLabour_Functions : cFunctions
    {
        public SDS_MADE_StartTimeSecondStageLabour_Functions(IModule module)
        {
            Include(new SDS_CalculateMADE_FirstStageLabourDuration(module));
            Include(new SDS_CalculateMADE_SecondStageLabourDuration(module));
        }
    }

}
