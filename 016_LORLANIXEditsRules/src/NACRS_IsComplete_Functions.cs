/*
 * Bundles NACRS_SetDefaultInstitutionSubmitLevel for key FK32303; the FK32309 set includes the
 * same rule.
 */
using LORLANIX.ClassInterfaces;
namespace LORLANIX.EditsRules
{
    public class NACRS_IsComplete_Functions : cFunctions
    {
        public NACRS_IsComplete_Functions(IModule module)
        {
            Include(new NACRS_SetDefaultInstitutionSubmitLevel(module));
        }
    }
}
