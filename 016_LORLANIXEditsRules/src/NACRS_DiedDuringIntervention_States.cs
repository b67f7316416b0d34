/*
 * Holds one NACRS_DiedDuringIntervention state, built for the given module with the flag false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_DiedDuringIntervention_States : cStates
    {
        public NACRS_DiedDuringIntervention_States(IModule module)
        {
            Include(new NACRS_DiedDuringIntervention(module, false));
        }
    }
}
