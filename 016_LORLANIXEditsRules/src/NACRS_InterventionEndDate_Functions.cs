/*
 * Includes only NACRS_CalculateInterventionDuration for key FK30820, the same rule the start,
 * end-time and code sets include.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_InterventionEndDate_Functions : cFunctions
    {
        public NACRS_InterventionEndDate_Functions(IModule module)
        {
            Include(new NACRS_CalculateInterventionDuration(module));
        }
    }
}
