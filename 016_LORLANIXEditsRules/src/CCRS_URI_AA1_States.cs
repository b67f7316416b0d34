/*
 * Wraps the URI check AA1 alone in a cStates set for the module.
 */
namespace LORLANIX.EditsRules
{
    public class CCRS_URI_AA1_States : cStates
    {
        public CCRS_URI_AA1_States(LORLANIX.ClassInterfaces.IModule module)
        {
            Include(new CCRS_URI_AA1(module, false));
        }
    }
}
