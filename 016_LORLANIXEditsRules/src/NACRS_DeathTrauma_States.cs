/*
 * Holds one NACRS_DeathTrauma state, built for the given module with false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_DeathTrauma_States : cStates
    {
        public NACRS_DeathTrauma_States(IModule module)
        {
            Include(new NACRS_DeathTrauma(module, false));
        }
    }
}
