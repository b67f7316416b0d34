/*
 * Assembles a state set holding one DAD_RacializedGroups rule, created against the module.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_RacializedGroups_States : cStates
    {
        public DAD_RacializedGroups_States(IModule module)
        {
            Include(new DAD_RacializedGroups(module, false));
        }
    }
}
