/*
 * Groups DAD_GenderSet and DAD_SetReproductiveCareFlag, the latter also included by the entry-code
 * group.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class DAD_Gender_Functions : cFunctions
    {
        public DAD_Gender_Functions(IModule module)
        {
			Include(new DAD_GenderSet(module));
			Include(new DAD_SetReproductiveCareFlag(module));
        }
    }
}
