/*
 * Wraps the hospital ID check alone in a cStates set for the module.
 */
namespace LORLANIX.EditsRules
{
    public class CCRS_HospitalID_States : cStates
    {
        public CCRS_HospitalID_States(LORLANIX.ClassInterfaces.IModule module)
        {
            Include(new CCRS_HospitalID(module, false));
        }
    }
}
