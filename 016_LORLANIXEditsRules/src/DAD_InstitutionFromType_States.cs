/*
 * Assembles a state set holding one DAD_InstitutionFromType rule, created against the supplied
 * module.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_InstitutionFromType_States : cStates
    {
        public DAD_InstitutionFromType_States(IModule module)
        {
            Include(new DAD_InstitutionFromType(module, false));
        }
    }
}
