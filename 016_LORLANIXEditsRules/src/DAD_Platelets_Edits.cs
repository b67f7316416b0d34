/*
 * Builds the platelets edit set from the blood-area rule, transfusion-indicator rules A and B, and
 * the platelets rule. Each gets the same module and false.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules;

public class DAD_Platelets_Edits : cEdits
{
    public DAD_Platelets_Edits(IModule module)
    {
        Include(new DAD_BloodArea_17_00_51(module, false));
        Include(new DAD_TransfusionIndicator_17_01_05_A(module, false));
        Include(new DAD_TransfusionIndicator_17_01_05_B(module, false));
        Include(new DAD_Platelets_17_03_05(module, false));
    }
}
