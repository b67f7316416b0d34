/*
 * Groups only DAD_CalculateWorkSheetLOS, the rule shared by the worksheet date, time and days
 * groups.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class DAD_TransferWorksheetDateIn_Functions : cFunctions
    {
        public DAD_TransferWorksheetDateIn_Functions(IModule module)
        {
            Include(new DAD_CalculateWorkSheetLOS(module));
        }
    }
}
