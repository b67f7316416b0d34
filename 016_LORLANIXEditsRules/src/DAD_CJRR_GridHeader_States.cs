/*
 * Assembles a state set holding one DAD_CJRR_GridHeader rule, created against the supplied module.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_CJRR_GridHeader_States : cStates
    {
        public DAD_CJRR_GridHeader_States(IModule module)
        {
            Include(new DAD_CJRR_GridHeader(module, false));
        }
    }
}
