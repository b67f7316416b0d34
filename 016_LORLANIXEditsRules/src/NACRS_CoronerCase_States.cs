/*
 * Holds one NACRS_CoronerCase state, built for the given module with false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_CoronerCase_States : cStates
    {
        public NACRS_CoronerCase_States(IModule module)
        {
            Include(new NACRS_CoronerCase(module, false));
        }
    }
}
