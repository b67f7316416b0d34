/*
 * Groups the single rule DAD_SetModuleLink, also included by the module-link and discharge-date
 * groups.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class DAD_ModuleID_Functions : cFunctions
    {
        public DAD_ModuleID_Functions(IModule module)
        {
            Include(new DAD_SetModuleLink(module));
        }
    }
}
