/*
 * Groups four rules through Include, all of them also in the admit-date group's list, each
 * constructed on the given module.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class DAD_AdmitTime_Functions : cFunctions
    {
        public DAD_AdmitTime_Functions(IModule module)
        {
			Include(new DAD_DefaultDateTimeAdmit(module));
			Include(new DAD_DefaultDischargeDateStillbirth(module));
			Include(new DAD_CalculateLOS(module));
			Include(new DAD_CalculateMADE_WaitTimeED(module));
        }
    }
}
