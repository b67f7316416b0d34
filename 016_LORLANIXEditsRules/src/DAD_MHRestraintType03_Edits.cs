/*
 * Builds the restraint type 03 edits set from six rules, each false: type rules first, then the
 * three frequency 03 rules.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_MHRestraintType03_Edits : cEdits
    {
        public DAD_MHRestraintType03_Edits(IModule module)
        {
            Include(new DAD_MentalHealthTypeOfRestraint03_15_17_05(module, false));
            // The type 02 _16 rule sits between the type 03 rules, just as the type 03 _16 rule
            // does in the type 04 set.
            Include(new DAD_MentalHealthTypeOfRestraint02_15_17_16(module, false));
            Include(new DAD_MentalHealthTypeOfRestraint03_15_17_16(module, false));
            Include(new DAD_MentalHealthFrequencyOfRestraintUse03_15_18_05_A(module, false));
            Include(new DAD_MentalHealthFrequencyOfRestraintUse03_15_18_05_B(module, false));
            Include(new DAD_MentalHealthFrequencyOfRestraintUse03_15_18_16(module, false));
        }
    }
}
