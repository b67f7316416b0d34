/*
 * Includes OCAN_SetModuleLink and then OCAN_SetProvinceCode, both on the given module, for key
 * FK600004.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class OCAN_ModuleLink_Functions : cFunctions
    {
        public OCAN_ModuleLink_Functions(IModule module)
        {
            Include(new OCAN_SetModuleLink(module));
            Include(new OCAN_SetProvinceCode(module));
        }
    }
}
