/*
 * Builds the restraint type 04 edits set from six rules, each false: type rules first, then the
 * three frequency 04 rules.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_MHRestraintType04_Edits : cEdits
    {
        public DAD_MHRestraintType04_Edits(IModule module)
        {
            Include(new DAD_MentalHealthTypeOfRestraint04_15_17_05(module, false));
            // The type 03 _16 rule is included here as well as in the type 03 set.
            Include(new DAD_MentalHealthTypeOfRestraint03_15_17_16(module, false));
            Include(new DAD_MentalHealthTypeOfRestraint04_15_17_16(module, false));
            Include(new DAD_MentalHealthFrequencyOfRestraintUse04_15_18_05_A(module, false));
            Include(new DAD_MentalHealthFrequencyOfRestraintUse04_15_18_05_B(module, false));
            Include(new DAD_MentalHealthFrequencyOfRestraintUse04_15_18_16(module, false));
        }
    }
}
