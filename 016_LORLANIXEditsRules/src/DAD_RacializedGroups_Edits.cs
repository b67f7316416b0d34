/*
 * Builds the racialized groups edit set from one rule, created with the module and false.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;

namespace LORLANIX.EditsRules
{
    public class DAD_RacializedGroups_Edits : cEdits
    {
        public DAD_RacializedGroups_Edits(IModule module)
        {
            Include(new DAD_RacializedGroups_03_32_05A(module, false));
        }
    }
}
