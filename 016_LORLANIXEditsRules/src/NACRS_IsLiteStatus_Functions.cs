/*
 * Includes only NACRS_SetDefaultInstitutionSubmitLevel, like the FK32303 set; the factory returns
 * it for key FK32309.
 */
using LORLANIX.ClassInterfaces;
namespace LORLANIX.EditsRules
{
    public class NACRS_IsLiteStatus_Functions : cFunctions
    {
        public NACRS_IsLiteStatus_Functions(IModule module)
        {
            Include(new NACRS_SetDefaultInstitutionSubmitLevel(module));
        }
    }
}
