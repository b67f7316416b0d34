/*
 * Groups DAD_CalculateAdmissionAge, DAD_CalculateDischargeAge and DAD_CalculateAgeGroup through
 * Include, each constructed on the given module.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class DAD_BirthDate_Functions : cFunctions
    {
        public DAD_BirthDate_Functions(IModule module)
        {
            Include(new DAD_CalculateAdmissionAge(module));
            Include(new DAD_CalculateDischargeAge(module));
            Include(new DAD_CalculateAgeGroup(module));
        }
    }
}
