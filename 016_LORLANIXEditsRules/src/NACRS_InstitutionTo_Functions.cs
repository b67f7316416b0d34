/*
 * Bundles the single NACRS_InstitutionToGetType rule, which the factory returns for key FK30303.
 */
using LORLANIX.ClassInterfaces;
namespace LORLANIX.EditsRules
{
    public class NACRS_InstitutionTo_Functions : cFunctions
    {
        public NACRS_InstitutionTo_Functions(IModule module)
        {
            Include(new NACRS_InstitutionToGetType(module));
        }
    }
}
