/*
 * Groups the single rule DAD_SetMaternalChartDescription, which the region-link group also
 * includes.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class DAD_HospitalLink_Functions : cFunctions
    {
        public DAD_HospitalLink_Functions(IModule module)
        {
            Include(new DAD_SetMaternalChartDescription(module));
        }
    }
}
