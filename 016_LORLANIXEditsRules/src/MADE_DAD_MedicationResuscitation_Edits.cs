/*
 * Collects six edits: RoutineCare D, E and F, which several newborn-intervention groups repeat,
 * then the three MedicationsAdministered edits; each instance is new, built on the given module,
 * and takes externalOccurrence false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_MedicationResuscitation_Edits : cEdits
    {
        public MADE_DAD_MedicationResuscitation_Edits(IModule module)
        {
			Include(new MADE_DAD_RoutineCare_M30_61_D(module,false));
			Include(new MADE_DAD_RoutineCare_M30_61_E(module,false));
			Include(new MADE_DAD_RoutineCare_M30_61_F(module,false));
			Include(new MADE_DAD_MedicationsAdministered_M30_65_A(module,false));
			Include(new MADE_DAD_MedicationsAdministered_M30_65_B(module,false));
			Include(new MADE_DAD_MedicationsAdministered_M30_65_C(module,false));
        }
    }
}
