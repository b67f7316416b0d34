/*
 * Bundles the single NACRS_SetEDVSInterventionType rule for key FK32564; the FK32565 set includes
 * it too.
 */
using LORLANIX.ClassInterfaces;
namespace LORLANIX.EditsRules
{
    public class NACRS_EDVSInterventionType_Functions : cFunctions
    {
        public NACRS_EDVSInterventionType_Functions(IModule module)
        {
            Include(new NACRS_SetEDVSInterventionType(module));
        }
    }
}
