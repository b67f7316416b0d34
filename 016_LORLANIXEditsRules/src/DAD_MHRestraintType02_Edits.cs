/*
 * Builds the restraint type 02 edits set from five rules, each false: two type 02 rules, then
 * three frequency 02 rules.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_MHRestraintType02_Edits : cEdits
    {
        public DAD_MHRestraintType02_Edits(IModule module)
        {
            Include(new DAD_MentalHealthTypeOfRestraint02_15_17_05(module, false));
            // This _16 rule also appears in the type 01 and type 03 sets.
            Include(new DAD_MentalHealthTypeOfRestraint02_15_17_16(module, false));
            Include(new DAD_MentalHealthFrequencyOfRestraintUse02_15_18_05_A(module, false));
            Include(new DAD_MentalHealthFrequencyOfRestraintUse02_15_18_05_B(module, false));
            Include(new DAD_MentalHealthFrequencyOfRestraintUse02_15_18_16(module, false));
        }
    }
}
