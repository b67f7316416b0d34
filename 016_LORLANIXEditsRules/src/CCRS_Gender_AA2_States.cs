/*
 * Wraps the gender check AA2 alone in a cStates set for the module.
 */
namespace LORLANIX.EditsRules
{
    public class CCRS_Gender_AA2_States : cStates
    {
        public CCRS_Gender_AA2_States(LORLANIX.ClassInterfaces.IModule module)
        {
            Include(new CCRS_Gender_AA2(module, false));
        }
    }
}
