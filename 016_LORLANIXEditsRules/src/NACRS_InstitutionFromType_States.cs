/*
 * Wraps the single NACRS_InstitutionFromType state, made from the given module with flag false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_InstitutionFromType_States : cStates
    {
        public NACRS_InstitutionFromType_States(IModule module)
        {
            Include(new NACRS_InstitutionFromType(module, false));
        }
    }
}
