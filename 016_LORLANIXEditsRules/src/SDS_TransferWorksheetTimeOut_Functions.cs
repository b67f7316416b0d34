/*
 * Builds one SDS_CalculateWorkSheetLOS rule on the given module and passes it to the inherited
 * Include.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    public class SDS_TransferWorksheetTimeOut_Functions : cFunctions
    {
        public SDS_TransferWorksheetTimeOut_Functions(IModule module)
        {
            Include(new SDS_CalculateWorkSheetLOS(module));
        }
    }

}
