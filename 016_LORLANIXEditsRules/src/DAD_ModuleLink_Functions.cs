/*
 * Groups DAD_CCRtoDAD, DAD_SetModuleLink and DAD_SetProvinceCode; the first two also open the
 * discharge-date group.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class DAD_ModuleLink_Functions : cFunctions
    {
        public DAD_ModuleLink_Functions(IModule module)
        {
			Include(new DAD_CCRtoDAD(module));
			Include(new DAD_SetModuleLink(module));
			Include(new DAD_SetProvinceCode(module));
        }
    }
}
