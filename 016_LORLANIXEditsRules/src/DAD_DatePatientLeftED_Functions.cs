/*
 * Groups only DAD_CalculateMADE_WaitTimeED, the same single rule the time-left group includes.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class DAD_DatePatientLeftED_Functions : cFunctions
    {
        public DAD_DatePatientLeftED_Functions(IModule module)
        {
            Include(new DAD_CalculateMADE_WaitTimeED(module));
        }
    }
}
