/*
 * Includes NACRS_InstitutionFromGetType and then NACRS_DefaultInstitutionTo on the given module;
 * the factory returns it for key FK30213.
 */
using LORLANIX.ClassInterfaces;
namespace LORLANIX.EditsRules
{
    public class NACRS_InstitutionFrom_Functions : cFunctions
    {
        public NACRS_InstitutionFrom_Functions(IModule module)
        {
            Include(new NACRS_InstitutionFromGetType(module));
            Include(new NACRS_DefaultInstitutionTo(module));
        }
    }
}
