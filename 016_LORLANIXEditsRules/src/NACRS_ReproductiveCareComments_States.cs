/*
 * Holds one state, the reproductive care comments state, built from the module with flag false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_ReproductiveCareComments_States : cStates
    {
        public NACRS_ReproductiveCareComments_States(IModule module)
        {
            Include(new NACRS_ReproductiveCareCommentsState(module, false));
        }
    }
}
