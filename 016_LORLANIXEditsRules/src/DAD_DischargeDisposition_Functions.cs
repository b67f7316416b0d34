/*
 * Groups just DAD_DefaultDeathOR and DAD_DefaultDeathSCU, the same pair that closes the
 * discharge-date and discharge-time groups.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class DAD_DischargeDisposition_Functions : cFunctions
    {
        public DAD_DischargeDisposition_Functions(IModule module)
        {
			Include(new DAD_DefaultDeathOR(module));
			Include(new DAD_DefaultDeathSCU(module));
        }
    }
}
