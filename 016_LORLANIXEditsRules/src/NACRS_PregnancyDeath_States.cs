/*
 * Holds one NACRS_PregnancyDeath state, built for the given module with false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_PregnancyDeath_States : cStates
    {
        public NACRS_PregnancyDeath_States(IModule module)
        {
            Include(new NACRS_PregnancyDeath(module, false));
        }
    }
}
