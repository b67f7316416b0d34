/*
 * Assembles a state set of four rules, DAD_OtherBlood followed by its Typed, Units and XMatch
 * variants, each created against the supplied module.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_OtherBloodProducts_States : cStates
    {
        public DAD_OtherBloodProducts_States(IModule module)
        {
            Include(new DAD_OtherBlood(module, false));
            Include(new DAD_OtherBloodTyped(module, false));
            Include(new DAD_OtherBloodUnits(module, false));
            Include(new DAD_OtherBloodXMatch(module, false));
        }
    }
}
