/*
 * Holds one state, the subsequent OR state, made from the module with flag false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_SubsequentOR_States : cStates
    {
        public NACRS_SubsequentOR_States(IModule module)
        {
            Include(new NACRS_SubsequentORState(module, false));
        }
    }
}
