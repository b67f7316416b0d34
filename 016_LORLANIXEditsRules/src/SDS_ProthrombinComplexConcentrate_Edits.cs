/*
 * Pairs the shared SDS_TransfusionIndicator_17_01_05_A rule with
 * SDS_ProthrombinComplexConcentrate_PCC_17_12_05, both constructed on the given module with false
 * as the second argument.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class SDS_ProthrombinComplexConcentrate_Edits : cEdits
    {
        public SDS_ProthrombinComplexConcentrate_Edits(IModule module)
        {
            Include(new SDS_TransfusionIndicator_17_01_05_A(module, false));
            Include(new SDS_ProthrombinComplexConcentrate_PCC_17_12_05(module, false));
        }

    }
}
