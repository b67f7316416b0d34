/*
 * Bundles VOL_SetFixLengthChartNumber as the only function in the set that VOL_FunctionsFactory
 * returns for FK2040104.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;

namespace LORLANIX.EditsRules
{
    public class VOL_ChartNumber_Functions : cFunctions
    {
        public VOL_ChartNumber_Functions(IModule module)
        {
            Include(new VOL_SetFixLengthChartNumber(module));
        }
    }
}
