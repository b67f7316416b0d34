/*
 * Collects the three Apgar five-minute edits A, B and C, each built on the given module with
 * externalOccurrence false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_Apgar5Min_Edits : cEdits
    {
        public MADE_DAD_Apgar5Min_Edits(IModule module)
        {
			Include(new MADE_DAD_Apgar5Min_M30_71_A(module,false));
			Include(new MADE_DAD_Apgar5Min_M30_71_B(module,false));
			Include(new MADE_DAD_Apgar5Min_M30_71_C(module,false));
        }
    }
}
