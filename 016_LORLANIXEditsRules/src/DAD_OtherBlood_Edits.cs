/*
 * Builds the other-blood edit set from the blood-area rule, two transfusion-indicator rules and
 * one other-blood rule. Each is built new with the same module and false.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules;

public class DAD_OtherBlood_Edits : cEdits
{
    public DAD_OtherBlood_Edits(IModule module)
    {
        Include(new DAD_BloodArea_17_00_51(module, false));
        Include(new DAD_TransfusionIndicator_17_01_05_A(module, false));
        Include(new DAD_TransfusionIndicator_17_01_05_B(module, false));
        Include(new DAD_OtherBlood_17_06_05(module, false));
    }
}
