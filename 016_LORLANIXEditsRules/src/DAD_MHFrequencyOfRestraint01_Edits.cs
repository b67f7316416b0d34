/*
 * Builds the restraint frequency 01 edits set from three rules, each false; the restraint type 01
 * set includes the same three.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_MHFrequencyOfRestraint01_Edits : cEdits
    {
        public DAD_MHFrequencyOfRestraint01_Edits(IModule module)
        {
            Include(new DAD_MentalHealthFrequencyOfRestraintUse01_15_18_05_A(module, false));
            Include(new DAD_MentalHealthFrequencyOfRestraintUse01_15_18_05_B(module, false));
            Include(new DAD_MentalHealthFrequencyOfRestraintUse01_15_18_16(module, false));
        }
    }
}
