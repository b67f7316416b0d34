/*
 * Collects the three Gestation edits A, B and C, each built on the given module with
 * externalOccurrence false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_Gestation_Edits : cEdits
    {
        public MADE_DAD_Gestation_Edits(IModule module)
        {
			Include(new MADE_DAD_Gestation_M30_72_A(module,false));
			Include(new MADE_DAD_Gestation_M30_72_B(module,false));
			Include(new MADE_DAD_Gestation_M30_72_C(module,false));
        }
    }
}
