/*
 * Includes NACRS_SetEDVSInterventionType and then NACRS_SetEDVSOccCount for key FK32565; each of
 * these rules also has its own single-rule wrapper.
 */
using LORLANIX.ClassInterfaces;
namespace LORLANIX.EditsRules
{
    public class NACRS_EDInterventionValueSet_Functions : cFunctions
    {
        public NACRS_EDInterventionValueSet_Functions(IModule module)
        {
            Include(new NACRS_SetEDVSInterventionType(module));
            Include(new NACRS_SetEDVSOccCount(module));
        }
    }
}
