/*
 * Groups only DAD_CalculateWorkSheetLOS, the same single rule as the worksheet date groups.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class DAD_TransferWorksheetTimeIn_Functions : cFunctions
    {
        public DAD_TransferWorksheetTimeIn_Functions(IModule module)
        {
            Include(new DAD_CalculateWorkSheetLOS(module));
        }
    }
}
