/*
 * Assembles the same two-rule state set as the joint identifier field: joint identifier first,
 * then revision reason.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_IntervRevisionReason_States : cStates
    {
        public DAD_IntervRevisionReason_States(IModule module)
        {
            Include(new DAD_IntervJointIdentifier(module, false));
            Include(new DAD_IntervRevisionReason(module, false));
        }
    }
}
