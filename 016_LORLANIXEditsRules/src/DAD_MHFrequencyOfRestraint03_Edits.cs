/*
 * Same shape as slot 02, but for slot 03: one type-of-restraint rule followed by three frequency
 * rules, each created with the module and false.
 */
using LORLANIX.ClassInterfaces;
namespace LORLANIX.EditsRules
{
public class DAD_MHFrequencyOfRestraint03_Edits : cEdits
{
    public DAD_MHFrequencyOfRestraint03_Edits(IModule module)
    {
        Include(new DAD_MentalHealthTypeOfRestraint03_15_17_16(module, false));
        Include(new DAD_MentalHealthFrequencyOfRestraintUse03_15_18_05_A(module, false));
        Include(new DAD_MentalHealthFrequencyOfRestraintUse03_15_18_05_B(module, false));
        Include(new DAD_MentalHealthFrequencyOfRestraintUse03_15_18_16(module, false));
    }
}
}
