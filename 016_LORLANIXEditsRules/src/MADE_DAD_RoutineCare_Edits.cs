/*
 * Collects all six RoutineCare 61 edits A to F, each with externalOccurrence false; the other
 * newborn-intervention groups include only D, E and F, so only this group carries A, B and C.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_RoutineCare_Edits : cEdits
    {
        public MADE_DAD_RoutineCare_Edits(IModule module)
        {
			Include(new MADE_DAD_RoutineCare_M30_61_A(module, false));
			Include(new MADE_DAD_RoutineCare_M30_61_B(module, false));
			Include(new MADE_DAD_RoutineCare_M30_61_C(module, false));
			Include(new MADE_DAD_RoutineCare_M30_61_D(module, false));
			Include(new MADE_DAD_RoutineCare_M30_61_E(module, false));
			Include(new MADE_DAD_RoutineCare_M30_61_F(module, false));
        }
    }
}
