/*
 * Builds a set of two edits on one module: MaternalNewbornChartNumber_M00_00_A, then
 * ChartNumber_01_09, both with externalOccurrence false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_ChartNumber_Edits : cEdits
    {
        public MADE_DAD_ChartNumber_Edits(IModule module)
        {
            Include(new MADE_DAD_MaternalNewbornChartNumber_M00_00_A(module, false));
            Include(new MADE_DAD_ChartNumber_01_09(module, false));
        }
    }
}
