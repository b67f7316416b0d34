/*
 * Builds the Autopsy cEdits group from rules M05_61_A and B. The B rule is also listed under
 * DischargeDisposition.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_Autopsy_Edits : cEdits
    {
        public MADE_DAD_Autopsy_Edits(IModule module)
        {
            Include(new MADE_DAD_Autopsy_M05_61_A(module));
            Include(new MADE_DAD_Autopsy_M05_61_B(module));
        }
    }
}
