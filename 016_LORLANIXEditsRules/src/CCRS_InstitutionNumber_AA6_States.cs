/*
 * Wraps the institution number check AA6 alone in a cStates set built for the module.
 */
namespace LORLANIX.EditsRules
{
    public class CCRS_InstitutionNumber_AA6_States : cStates
    {
        public CCRS_InstitutionNumber_AA6_States(LORLANIX.ClassInterfaces.IModule module)
        {
            Include(new CCRS_InstitutionNumber_AA6(module, false));
        }
    }
}
