/*
 * Builds a cStates set holding one IRRS_LTC_Locomotion rule, created with the module and false.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    public class IRRS_LTC_Locomotion_States : cStates
    {
        public IRRS_LTC_Locomotion_States(IModule module)
        {
            Include(new IRRS_LTC_Locomotion(module, false));
        }
    }
}
