/*
 * Groups the two M05_61 rule variants, each created for the given module with false as second
 * argument, into this edit set.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_SDS_Autopsy_Edits : cEdits
    {
        public MADE_SDS_Autopsy_Edits(IModule module)
        {
            Include(new MADE_SDS_Autopsy_M05_61_A(module, false));
            Include(new MADE_SDS_Autopsy_M05_61_B(module, false));
        }
    }
}
