/*
 * Same shape as slot 02, but for slot 04: one type-of-restraint rule followed by three frequency
 * rules, each created with the module and false.
 */
using LORLANIX.ClassInterfaces;
namespace LORLANIX.EditsRules
{
public class DAD_MHFrequencyOfRestraint04_Edits : cEdits
{
    public DAD_MHFrequencyOfRestraint04_Edits(IModule module)
    {
        Include(new DAD_MentalHealthTypeOfRestraint04_15_17_16(module, false));
        Include(new DAD_MentalHealthFrequencyOfRestraintUse04_15_18_05_A(module, false));
        Include(new DAD_MentalHealthFrequencyOfRestraintUse04_15_18_05_B(module, false));
        Include(new DAD_MentalHealthFrequencyOfRestraintUse04_15_18_16(module, false));
    }
}
}
