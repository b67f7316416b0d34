/*
 * Builds one SDS_CalculateWorkSheetLOS rule on the given module and passes it to Include.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    public class SDS_TransferWorksheetDays_Functions : cFunctions
    {
        public SDS_TransferWorksheetDays_Functions(IModule module)
        {
            Include(new SDS_CalculateWorkSheetLOS(module));
        }
    }

}
