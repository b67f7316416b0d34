/*
 * Collects the three Feeding edits A, B and C, each built on the given module with
 * externalOccurrence false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_Feeding_Edits : cEdits
    {
        public MADE_DAD_Feeding_Edits(IModule module)
        {
			Include(new MADE_DAD_Feeding_M30_68_A(module,false));
			Include(new MADE_DAD_Feeding_M30_68_B(module,false));
			Include(new MADE_DAD_Feeding_M30_68_C(module,false));
        }
    }
}
