/*
 * Bundles the single NACRS_DefaultIntervAnaestTech rule, which the factory returns for key
 * FK30814.
 */
using LORLANIX.ClassInterfaces;
namespace LORLANIX.EditsRules
{
    public class NACRS_OOHIndicator_Functions : cFunctions
    {
        public NACRS_OOHIndicator_Functions(IModule module)
        {
            Include(new NACRS_DefaultIntervAnaestTech(module));
        }
    }
}
