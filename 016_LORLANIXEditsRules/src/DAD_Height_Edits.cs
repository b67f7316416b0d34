/*
 * Builds the height edits set from a single rule given false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_Height_Edits : cEdits
    {
        public DAD_Height_Edits(IModule module)
        {
            Include(new DAD_Height_03_28_05(module, false));
        }
    }
}
