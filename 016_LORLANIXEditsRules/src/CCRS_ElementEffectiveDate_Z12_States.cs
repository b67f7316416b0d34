/*
 * Wraps the element effective date check Z12 alone in a cStates set built for the module.
 */
namespace LORLANIX.EditsRules
{
    public class CCRS_ElementEffectiveDate_Z12_States : cStates
    {
        public CCRS_ElementEffectiveDate_Z12_States(LORLANIX.ClassInterfaces.IModule module)
        {
            Include(new CCRS_ElementEffectiveDate_Z12(module, false));
        }
    }
}
