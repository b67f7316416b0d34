/*
 * Assembles a state set holding one DAD_WeightKg rule, created against the module.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_WeightKg_States : cStates
    {
        public DAD_WeightKg_States(IModule module)
        {
            Include(new DAD_WeightKg(module, false));
        }
    }
}
