/*
 * Wraps the register number check A6b alone in a cStates set for the module.
 */
namespace LORLANIX.EditsRules
{
    public class CCRS_RegisterNumber_A6b_States : cStates
    {
        public CCRS_RegisterNumber_A6b_States(LORLANIX.ClassInterfaces.IModule module)
        {
            Include(new CCRS_RegisterNumber_A6b(module, false));
        }
    }
}
