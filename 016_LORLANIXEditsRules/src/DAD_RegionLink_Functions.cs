/*
 * Groups only DAD_SetMaternalChartDescription, the same single rule as the hospital-link group.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class DAD_RegionLink_Functions : cFunctions
    {
        public DAD_RegionLink_Functions(IModule module)
        {
            Include(new DAD_SetMaternalChartDescription(module));
        }
    }
}
