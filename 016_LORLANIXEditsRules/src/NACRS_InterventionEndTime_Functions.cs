/*
 * Includes only NACRS_CalculateInterventionDuration for key FK30821, the same rule as the
 * end-date, start and code sets.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_InterventionEndTime_Functions : cFunctions
    {
        public NACRS_InterventionEndTime_Functions(IModule module)
        {
            Include(new NACRS_CalculateInterventionDuration(module));
        }
    }
}
