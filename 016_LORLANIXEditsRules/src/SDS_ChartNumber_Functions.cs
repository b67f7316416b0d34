/*
 * Passes SDS_SetHiddenChartNumber, then SDS_FormatFixChartNumber, each built on the given module,
 * to the inherited Include.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    public class SDS_ChartNumber_Functions : cFunctions
    {
        public SDS_ChartNumber_Functions(IModule module)
        {
            Include(new SDS_SetHiddenChartNumber(module));
            Include(new SDS_FormatFixChartNumber(module));
        }
    }

}
