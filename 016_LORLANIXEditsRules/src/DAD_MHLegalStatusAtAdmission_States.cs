/*
 * Assembles a state set holding one DAD_MHLegalStatusAtAdmission rule, created against the
 * supplied module.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_MHLegalStatusAtAdmission_States : cStates
    {
        public DAD_MHLegalStatusAtAdmission_States(IModule module)
        {
            Include(new DAD_MHLegalStatusAtAdmission(module, false));
        }
    }
}
