/*
 * Groups only DAD_CalculateWorkSheetLOS, the same single rule as the worksheet date-in group.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class DAD_TransferWorksheetDateOut_Functions : cFunctions
    {
        public DAD_TransferWorksheetDateOut_Functions(IModule module)
        {
            Include(new DAD_CalculateWorkSheetLOS(module));
        }
    }
}
