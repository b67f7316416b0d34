/*
 * Wraps the region ID check alone in a cStates set for the module.
 */
namespace LORLANIX.EditsRules
{
    public class CCRS_RegionID_States : cStates
    {
        public CCRS_RegionID_States(LORLANIX.ClassInterfaces.IModule module)
        {
            Include(new CCRS_RegionID(module, false));
        }
    }
}
