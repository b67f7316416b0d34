/*
 * Builds the edit set for frequency-of-restraint slot 02 from four rules: one slot 02
 * type-of-restraint rule and three frequency rules, each given the module and false.
 */
using LORLANIX.ClassInterfaces;
namespace LORLANIX.EditsRules
{
    public class DAD_MHFrequencyOfRestraint02_Edits : cEdits
    {
        public DAD_MHFrequencyOfRestraint02_Edits(IModule module)
        {
            Include(new DAD_MentalHealthTypeOfRestraint02_15_17_16(module, false));
            Include(new DAD_MentalHealthFrequencyOfRestraintUse02_15_18_05_A(module, false));
            Include(new DAD_MentalHealthFrequencyOfRestraintUse02_15_18_05_B(module, false));
            Include(new DAD_MentalHealthFrequencyOfRestraintUse02_15_18_16(module, false));
        }
    }
}
