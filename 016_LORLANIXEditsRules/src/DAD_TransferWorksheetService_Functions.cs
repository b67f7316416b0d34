/*
 * Groups only DAD_SetTransferWorksheetOccCount, the same single rule as the worksheet
 * occurrence-count group.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class DAD_TransferWorksheetService_Functions : cFunctions
    {
        public DAD_TransferWorksheetService_Functions(IModule module)
        {
            Include(new DAD_SetTransferWorksheetOccCount(module));
        }
    }
}
