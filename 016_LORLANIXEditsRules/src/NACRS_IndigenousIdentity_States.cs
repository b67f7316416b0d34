/*
 * Holds one state, the indigenous identity state, made from the module with flag false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_IndigenousIdentity_States : cStates
    {
        public NACRS_IndigenousIdentity_States(IModule module)
        {
            Include(new NACRS_IndigenousIdentityState(module, false));

        }
    }
}
