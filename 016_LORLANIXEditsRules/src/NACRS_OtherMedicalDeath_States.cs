/*
 * Holds one NACRS_OtherMedicalDeath state, built for the given module with false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_OtherMedicalDeath_States : cStates
    {
        public NACRS_OtherMedicalDeath_States(IModule module)
        {
            Include(new NACRS_OtherMedicalDeath(module, false));
        }
    }
}
