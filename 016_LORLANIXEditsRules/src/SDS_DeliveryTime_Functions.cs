/*
 * Includes the same two rule types as the delivery-date set,
 * SDS_CalculateMADE_SecondStageLabourDuration then SDS_Calculate_LabourDuration, as fresh
 * instances.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    public class SDS_DeliveryTime_Functions : cFunctions
    {
        public SDS_DeliveryTime_Functions(IModule module)
        {
            Include(new SDS_CalculateMADE_SecondStageLabourDuration(module));
            Include(new SDS_Calculate_LabourDuration(module));
        }
    }

}
