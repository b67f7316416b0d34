/*
 * Pairs the shared SDS_TransfusionIndicator_17_01_05_A rule with SDS_IVIG_SCIG_17_10_05, both
 * built on the module with false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class SDS_IVIG_SCIG_Edits : cEdits
    {
        public SDS_IVIG_SCIG_Edits(IModule module)
        {
            Include(new SDS_TransfusionIndicator_17_01_05_A(module, false));
            Include(new SDS_IVIG_SCIG_17_10_05(module, false));
        }

    }
}
