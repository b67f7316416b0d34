/*
 * Assembles a state set holding one DAD_InstitutionToType rule, created against the supplied
 * module.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_InstitutionToType_States : cStates
    {
        public DAD_InstitutionToType_States(IModule module)
        {
            Include(new DAD_InstitutionToType(module, false));
        }
    }
}
