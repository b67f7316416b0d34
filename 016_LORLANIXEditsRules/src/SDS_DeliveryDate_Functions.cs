/*
 * Passes new SDS_CalculateMADE_SecondStageLabourDuration and SDS_Calculate_LabourDuration
 * instances, built on the given module, to Include in that order.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    public class SDS_DeliveryDate_Functions : cFunctions
    {
        public SDS_DeliveryDate_Functions(IModule module)
        {
            Include(new SDS_CalculateMADE_SecondStageLabourDuration(module));
            Include(new SDS_Calculate_LabourDuration(module));
        }
    }

}
