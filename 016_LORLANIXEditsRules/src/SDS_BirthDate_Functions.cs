/*
 * Passes new SDS_CalculateAdmissionAge, SDS_CalculateDischargeAge and SDS_CalculateAgeGroup
 * instances, each built on the given module, to Include in that order.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    public class SDS_BirthDate_Functions : cFunctions
    {
        public SDS_BirthDate_Functions(IModule module)
        {
            Include(new SDS_CalculateAdmissionAge(module));
            Include(new SDS_CalculateDischargeAge(module));
            Include(new SDS_CalculateAgeGroup(module));
        }
    }

}
