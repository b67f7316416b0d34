/*
 * Includes OCAN_SetHiddenChartNumber and then OCAN_FormatFixChartNumber, both on the same module,
 * in the set the factory returns for FK600106.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using Microsoft.Data.SqlClient;

namespace LORLANIX.EditsRules
{
    public class OCAN_ChartNumber_Functions : cFunctions
    {
        public OCAN_ChartNumber_Functions(IModule module)
        {
            Include(new OCAN_SetHiddenChartNumber(module));
            Include(new OCAN_FormatFixChartNumber(module));
        }
    }
}
