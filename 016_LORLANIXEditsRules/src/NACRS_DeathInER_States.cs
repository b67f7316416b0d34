/*
 * Holds one NACRS_DeathInER state, built for the given module with false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_DeathInER_States : cStates
    {
        public NACRS_DeathInER_States(IModule module)
        {
            Include(new NACRS_DeathInER(module, false));
        }
    }
}
