/*
 * Groups a single edit for the module, SurgeonID_A, created with externalOccurrence false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class CJRRK_SurgeonID_Edits : cEdits
    {
        public CJRRK_SurgeonID_Edits(LORLANIX.ClassInterfaces.IModule module)
        {
            this.Include(new CJRRK_SurgeonID_A(module, false));
        }
    }
}
