/*
 * Assembles a state set of the joint identifier and revision reason rules, in that order, bound to
 * the module.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_IntervJointIdentifier_States : cStates
    {
        public DAD_IntervJointIdentifier_States(IModule module)
        {
            Include(new DAD_IntervJointIdentifier(module, false));
            Include(new DAD_IntervRevisionReason(module, false));
        }
    }
}
