/*
 * Registers seven breastfeeding rules, each built on the given module with false, in the listed
 * order. Unlike the sibling single-product sets, it includes no
 * SDS_TransfusionIndicator_17_01_05_A rule.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class SDS_BreastFeedingDischarge_Edits : cEdits
    {
        public SDS_BreastFeedingDischarge_Edits(IModule module)
        {
            Include(new SDS_Breastfeeding_18_09_10_A(module, false));
            Include(new SDS_Breastfeeding_18_09_10_B(module, false));
            Include(new SDS_Breastfeeding_18_09_05_A(module, false));
            Include(new SDS_Breastfeeding_18_09_05_B(module, false));
            Include(new SDS_Breastfeeding_18_09_10_C(module, false));
            Include(new SDS_Breastfeeding_18_09_10_D(module, false));
            Include(new SDS_Breastfeeding_18_09_10_E(module, false));
        }

    }
}
