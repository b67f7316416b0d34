/*
 * Holds one NACRS_DeathOnArrival state, built for the given module with false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_DeathOnArrival_States : cStates
    {
        public NACRS_DeathOnArrival_States(IModule module)
        {
            Include(new NACRS_DeathOnArrival(module, false));
        }
    }
}
