/*
 * Registers CCRS_SetModuleLink and then CCRS_SetProvinceCode through Include, both bound to the
 * same module.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class CCRS_ModuleLink_Functions : cFunctions
    {
        public CCRS_ModuleLink_Functions(IModule module)
        {
            Include(new CCRS_SetModuleLink(module));
            Include(new CCRS_SetProvinceCode(module));
        }
    }
}
