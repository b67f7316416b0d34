/*
 * Bundles the single NACRS_DefaultReferredTo rule, which the factory returns for key FK30212.
 */
using LORLANIX.ClassInterfaces;
namespace LORLANIX.EditsRules
{
    public class NACRS_ReferralSource_Functions : cFunctions
    {
        public NACRS_ReferralSource_Functions(IModule module)
        {
            Include(new NACRS_DefaultReferredTo(module));
        }
    }
}
