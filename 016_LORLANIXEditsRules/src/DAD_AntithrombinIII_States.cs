/*
 * Assembles a state set holding one DAD_AntithrombinIII rule, created against the supplied module.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_AntithrombinIII_States : cStates
    {
        public DAD_AntithrombinIII_States(IModule module)
        {
            Include(new DAD_AntithrombinIII(module, false));
        }
    }
}
