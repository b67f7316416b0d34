/*
 * Wraps the marital status check A5 alone in a cStates set for the module.
 */
namespace LORLANIX.EditsRules
{
    public class CCRS_MaritalStatus_A5_States : cStates
    {
        public CCRS_MaritalStatus_A5_States(LORLANIX.ClassInterfaces.IModule module)
        {
            Include(new CCRS_MaritalStatus_A5(module, false));
        }
    }
}
