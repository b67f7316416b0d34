/*
 * Wraps the single NACRS_InstitutionToType state, made from the given module with flag false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_InstitutionToType_States : cStates
    {
        public NACRS_InstitutionToType_States(IModule module)
        {
            Include(new NACRS_InstitutionToType(module, false));
        }
    }
}
