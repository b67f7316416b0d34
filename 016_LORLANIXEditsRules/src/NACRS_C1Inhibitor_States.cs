/*
 * Registers one NACRS_C1Inhibitor state, made from the module with flag false, via Include.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_C1Inhibitor_States : cStates
    {
        public NACRS_C1Inhibitor_States(IModule module)
        {
            Include(new NACRS_C1Inhibitor(module, false));
        }
    }
}
