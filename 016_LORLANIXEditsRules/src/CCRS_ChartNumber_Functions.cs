/*
 * Builds the function group for the chart-number key FK200211. It adds functions that set the
 * hidden chart number, apply a format fix, and set the hidden other-system chart number.
 */
using LORLANIX.ClassInterfaces;
using System;

namespace LORLANIX.EditsRules
{
    [Serializable]
    public class CCRS_ChartNumber_Functions : cFunctions
    {
        public CCRS_ChartNumber_Functions(IModule module)
        {
            Include(new CCRS_SetHiddenChartNumber(module));
            Include(new CCRS_FormatFixChartNumber(module));
            Include(new CCRS_SetHiddenOtherSystemChartNumber(module));
        }
    }
}
