/*
 * Collects six edits: RoutineCare D, E and F, which several newborn-intervention groups repeat,
 * then the three Intubation edits; each instance is new and takes externalOccurrence false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_IntubationNotMeconium_Edits : cEdits
    {
        public MADE_DAD_IntubationNotMeconium_Edits(IModule module)
        {
			Include(new MADE_DAD_RoutineCare_M30_61_D(module,false));
			Include(new MADE_DAD_RoutineCare_M30_61_E(module,false));
			Include(new MADE_DAD_RoutineCare_M30_61_F(module,false));
			Include(new MADE_DAD_Intubation_M30_64_A(module,false));
			Include(new MADE_DAD_Intubation_M30_64_B(module,false));
			Include(new MADE_DAD_Intubation_M30_64_C(module,false));
        }
    }
}
