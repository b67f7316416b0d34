/*
 * Wraps the single NACRS_PCC state, made from the module with flag false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_PCC_States : cStates
    {
        public NACRS_PCC_States(IModule module)
        {
            Include(new NACRS_PCC(module, false));
        }
    }
}
