/*
 * Holds one NACRS_AutopsyPerformed state, built for the given module with the flag false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_AutopsyPerformed_States : cStates
    {
        public NACRS_AutopsyPerformed_States(IModule module)
        {
            Include(new NACRS_AutopsyPerformed(module, false));
        }
    }
}
