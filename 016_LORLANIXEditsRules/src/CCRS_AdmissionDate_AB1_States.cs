/*
 * Wraps the admission date check AB1 alone in a cStates set for the given module.
 */
namespace LORLANIX.EditsRules
{
    public class CCRS_AdmissionDate_AB1_States : cStates
    {
        public CCRS_AdmissionDate_AB1_States(LORLANIX.ClassInterfaces.IModule module)
        {
            Include(new CCRS_AdmissionDate_AB1(module, false));
        }
    }
}
