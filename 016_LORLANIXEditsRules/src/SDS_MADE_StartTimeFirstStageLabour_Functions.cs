/*
 * Includes the same pair as the first-stage start-date set,
 * SDS_CalculateMADE_FirstStageLabourDuration then SDS_Calculate_LabourDuration, as fresh instances
 * on the given module.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    public class SDS_MADE_StartTimeFirstStageLabour_Functions : cFunctions
    {
        public SDS_MADE_StartTimeFirstStageLabour_Functions(IModule module)
        {
            Include(new SDS_CalculateMADE_FirstStageLabourDuration(module));
            Include(new SDS_Calculate_LabourDuration(module));
        }
    }

}
