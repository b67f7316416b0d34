using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Registers DAD_SetHiddenChartNumber and DAD_FormatFixChartNumber with this group, both built
    /// on the same module.
    /// </summary>
    public class DAD_ChartNumber_Functions : cFunctions
    {
        public DAD_ChartNumber_Functions(IModule module)
        {
            Include(new DAD_SetHiddenChartNumber(module));
            Include(new DAD_FormatFixChartNumber(module));
        }
    }
}
