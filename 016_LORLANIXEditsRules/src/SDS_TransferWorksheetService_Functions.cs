/*
 * Builds one SDS_SetTransferWorksheetOccCount rule on the given module and passes it to the
 * inherited Include.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    public class SDS_TransferWorksheetService_Functions : cFunctions
    {
        public SDS_TransferWorksheetService_Functions(IModule module)
        {
            Include(new SDS_SetTransferWorksheetOccCount(module));
        }
    }

}
