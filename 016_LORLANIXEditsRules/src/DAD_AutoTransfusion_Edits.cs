/*
 * Builds the autotransfusion edit set from the blood-area rule and two autotransfusion rules, each
 * new and given the same module and false. Unlike the other blood sets, it has no
 * transfusion-indicator rules.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules;

public class DAD_AutoTransfusion_Edits : cEdits
{
    public DAD_AutoTransfusion_Edits(IModule module)
    {
        Include(new DAD_BloodArea_17_00_51(module, false));
        Include(new DAD_AutoTransfusion_17_07_05_A(module, false));
        Include(new DAD_AutoTransfusion_17_07_05_B(module, false));
    }
}
