/*
 * Collects the two MotherPHIN edits A and B, each built on the given module with
 * externalOccurrence false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_MotherPHIN_Edits : cEdits
    {
        public MADE_DAD_MotherPHIN_Edits(IModule module)
        {
			Include(new MADE_DAD_MotherPHIN_M30_73_A(module,false));
			Include(new MADE_DAD_MotherPHIN_M30_73_B(module,false));
        }
    }
}
