/*
 * Collects the three Apgar one-minute edits A, B and C, each built on the given module with
 * externalOccurrence false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_Apgar1Min_Edits : cEdits
    {
        public MADE_DAD_Apgar1Min_Edits(IModule module)
        {
			Include(new MADE_DAD_Apgar1Min_M30_70_A(module,false));
			Include(new MADE_DAD_Apgar1Min_M30_70_B(module,false));
			Include(new MADE_DAD_Apgar1Min_M30_70_C(module,false));
        }
    }
}
