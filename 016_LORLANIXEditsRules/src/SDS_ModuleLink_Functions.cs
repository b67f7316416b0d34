/*
 * Passes SDS_SetModuleLink, then SDS_SetProvinceCode, each built on the given module, to the
 * inherited Include.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    public class SDS_ModuleLink_Functions : cFunctions
    {
        public SDS_ModuleLink_Functions(IModule module)
        {
            Include(new SDS_SetModuleLink(module));
            Include(new SDS_SetProvinceCode(module));
        }
    }

}
