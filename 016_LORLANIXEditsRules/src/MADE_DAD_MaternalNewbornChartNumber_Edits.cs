/*
 * Builds a set of two edits, MaternalNewbornChartNumber_M00_00_A and then _B, both with
 * externalOccurrence false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_MaternalNewbornChartNumber_Edits : cEdits
    {
        public MADE_DAD_MaternalNewbornChartNumber_Edits(IModule module)
        {
            Include(new MADE_DAD_MaternalNewbornChartNumber_M00_00_A(module, false));
            Include(new MADE_DAD_MaternalNewbornChartNumber_M00_00_B(module, false));
        }
    }
}
