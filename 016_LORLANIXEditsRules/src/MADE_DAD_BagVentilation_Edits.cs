/*
 * Collects six edits: RoutineCare D, E and F, which several newborn-intervention groups repeat,
 * then the three BagVentilation edits; each instance is new and takes externalOccurrence false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_BagVentilation_Edits : cEdits
    {
        public MADE_DAD_BagVentilation_Edits(IModule module)
        {
			Include(new MADE_DAD_RoutineCare_M30_61_D(module,false));
			Include(new MADE_DAD_RoutineCare_M30_61_E(module,false));
			Include(new MADE_DAD_RoutineCare_M30_61_F(module,false));
			Include(new MADE_DAD_BagVentilation_M30_63_A(module,false));
			Include(new MADE_DAD_BagVentilation_M30_63_B(module,false));
			Include(new MADE_DAD_BagVentilation_M30_63_C(module,false));
        }
    }
}
