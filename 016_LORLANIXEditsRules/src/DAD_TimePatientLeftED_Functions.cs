/*
 * Groups only DAD_CalculateMADE_WaitTimeED, the same single rule as the date-left group.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class DAD_TimePatientLeftED_Functions : cFunctions
    {
        public DAD_TimePatientLeftED_Functions(IModule module)
        {
            Include(new DAD_CalculateMADE_WaitTimeED(module));
        }
    }
}
