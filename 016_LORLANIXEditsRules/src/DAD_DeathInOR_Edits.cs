/*
 * Builds the death in OR edits set from three rules in the order written, each given the module
 * and false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_DeathInOR_Edits : cEdits
    {
        public DAD_DeathInOR_Edits(IModule module)
        {
            Include(new DAD_DeathInOR_11_16_05(module, false));
            Include(new DAD_DeathInOR_11_16_51(module, false));
            Include(new DAD_DeathInOR_11_16_52(module, false));
        }
    }
}
