/*
 * Builds the restraint type 01 edits set from six rules, each false: type rules first, then the
 * three restraint frequency 01 rules.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_MHRestraintType01_Edits : cEdits
    {
        public DAD_MHRestraintType01_Edits(IModule module)
        {
            Include(new DAD_MentalHealthTypeOfRestraint01_15_17_05(module, false));
            Include(new DAD_MentalHealthTypeOfRestraint01_15_17_16(module, false));
            // The type 02 _16 rule is included here too, and again by the type 02 and type 03
            // sets.
            Include(new DAD_MentalHealthTypeOfRestraint02_15_17_16(module, false));
            Include(new DAD_MentalHealthFrequencyOfRestraintUse01_15_18_05_A(module, false));
            Include(new DAD_MentalHealthFrequencyOfRestraintUse01_15_18_05_B(module, false));
            Include(new DAD_MentalHealthFrequencyOfRestraintUse01_15_18_16(module, false));
        }
    }
}
