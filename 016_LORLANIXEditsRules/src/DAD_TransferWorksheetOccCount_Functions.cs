/*
 * Groups only DAD_SetTransferWorksheetOccCount, the same single rule the worksheet service group
 * includes.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class DAD_TransferWorksheetOccCount_Functions : cFunctions
    {
        public DAD_TransferWorksheetOccCount_Functions(IModule module)
        {
            Include(new DAD_SetTransferWorksheetOccCount(module));
        }
    }
}
