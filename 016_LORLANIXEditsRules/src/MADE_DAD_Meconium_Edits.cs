/*
 * Collects the three Meconium edits A, B and C, each built on the given module with
 * externalOccurrence false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_Meconium_Edits : cEdits
    {
        public MADE_DAD_Meconium_Edits(IModule module)
        {
			Include(new MADE_DAD_Meconium_M30_69_A(module,false));
			Include(new MADE_DAD_Meconium_M30_69_B(module,false));
			Include(new MADE_DAD_Meconium_M30_69_C(module,false));
        }
    }
}
