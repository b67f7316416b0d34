/*
 * Holds only OCAN_CalculateAdmissionAge, built on the given module, for key FK600212.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class OCAN_BirthDate_Functions : cFunctions
    {
        public OCAN_BirthDate_Functions(IModule module)
        {
            Include(new OCAN_CalculateAdmissionAge(module));
        }
    }
}
