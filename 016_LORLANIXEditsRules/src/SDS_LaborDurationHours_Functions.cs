/*
 * Builds one SDS_Calculate_LabourDuration rule on the given module and passes it to Include.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    public class SDS_LaborDurationHours_Functions : cFunctions
    {
        public SDS_LaborDurationHours_Functions(IModule module)
        {
            Include(new SDS_Calculate_LabourDuration(module));
        }
    }

}
