/*
 * Builds the transfusion-indicator edit set from six new rules, all given the same module and
 * false. It is the only blood set holding indicator rules C and 17_01_16.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules;

public class DAD_TransfusionIndicator_Edits : cEdits
{
    public DAD_TransfusionIndicator_Edits(IModule module)
    {
        Include(new DAD_BloodArea_17_00_51(module, false));
        Include(new DAD_TransfusionIndicator_17_01_05_A(module, false));
        Include(new DAD_TransfusionIndicator_17_01_05_B(module, false));
        Include(new DAD_TransfusionIndicator_17_01_05_C(module, false));
        Include(new DAD_TransfusionIndicator_17_01_16(module, false));
        // This autotransfusion rule type is also included, as a separate instance, in the
        // autotransfusion set.
        Include(new DAD_AutoTransfusion_17_07_05_A(module, false));
    }
}
