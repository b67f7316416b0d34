/*
 * Bundles the single NACRS_ConsultNumber_DefaultService rule, built on the given module, which the
 * factory returns for key FK31505.
 */
using LORLANIX.ClassInterfaces;
namespace LORLANIX.EditsRules
{
    public class NACRS_ConsultProvider_Functions : cFunctions
    {
        public NACRS_ConsultProvider_Functions(IModule module)
        {
            Include(new NACRS_ConsultNumber_DefaultService(module));
        }
    }
}
