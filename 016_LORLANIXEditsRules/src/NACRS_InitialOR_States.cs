/*
 * Wraps the single NACRS_InitialORState, made from the module with flag false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_InitialOR_States : cStates
    {
        public NACRS_InitialOR_States(IModule module)
        {
            Include(new NACRS_InitialORState(module, false));
        }
    }
}
