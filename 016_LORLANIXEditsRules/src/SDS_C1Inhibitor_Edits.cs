/*
 * Pairs the shared SDS_TransfusionIndicator_17_01_05_A rule with SDS_C1Inhibitor_17_15_05, both
 * built on the given module with false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class SDS_C1Inhibitor_Edits : cEdits
    {
        public SDS_C1Inhibitor_Edits(IModule module)
        {
            Include(new SDS_TransfusionIndicator_17_01_05_A(module, false));
            Include(new SDS_C1Inhibitor_17_15_05(module, false));
        }

    }
}
