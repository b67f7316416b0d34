/*
 * Groups only DAD_CalculateWorkSheetLOS, the same single rule as the worksheet time-in group.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class DAD_TransferWorksheetTimeOut_Functions : cFunctions
    {
        public DAD_TransferWorksheetTimeOut_Functions(IModule module)
        {
            Include(new DAD_CalculateWorkSheetLOS(module));
        }
    }
}
