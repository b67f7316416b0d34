/*
 * Groups six rules through Include, among them DAD_SetVisitDateTime, DAD_CalculateLOS and both
 * death defaults, all constructed on the given module.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class DAD_DischargeTime_Functions : cFunctions
    {
        public DAD_DischargeTime_Functions(IModule module)
        {
			Include(new DAD_DefaultDateTimeDisch(module));
			Include(new DAD_DefaultAdmissionDateStillbirth(module));
			Include(new DAD_SetVisitDateTime(module));
			Include(new DAD_CalculateLOS(module));
			Include(new DAD_DefaultDeathOR(module));
			Include(new DAD_DefaultDeathSCU(module));
        }
    }
}
