/*
 * Pairs the shared SDS_TransfusionIndicator_17_01_05_A rule with SDS_Fibrinogen_17_11_05, both
 * built on the module with false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class SDS_Fibrinogen_Edits : cEdits
    {
        public SDS_Fibrinogen_Edits(IModule module)
        {
            Include(new SDS_TransfusionIndicator_17_01_05_A(module, false));
            Include(new SDS_Fibrinogen_17_11_05(module, false));
        }

    }
}
