/*
 * Builds the breastfeeding discharge edits set by including ten rule objects in the order written,
 * each created with the same module and a false flag.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_BreastFeedingDischarge_Edits : cEdits
    {
        public DAD_BreastFeedingDischarge_Edits(IModule module)
        {
            Include(new DAD_Breastfeeding_18_09_10_A(module, false));
            Include(new DAD_Breastfeeding_18_09_10_B(module, false));
            Include(new DAD_Breastfeeding_18_09_05_A(module, false));
            Include(new DAD_Breastfeeding_18_09_05_B(module, false));
            Include(new DAD_Breastfeeding_18_09_10_C(module, false));
            Include(new DAD_Breastfeeding_18_09_10_D(module, false));

            // The three prefixed 18_09_16 rules come between _D and _E of the 18_09_10 rules, so
            // _E is added last.
            Include(new DAD_SK_BreastfeedingDischarge_18_09_16(module, false));

            Include(new DAD_NL_BreastfeedingDischarge_18_09_16(module, false));

            Include(new DAD_PE_BreastfeedingDischarge_18_09_16(module, false));
            Include(new DAD_Breastfeeding_18_09_10_E(module, false));
        }
    }
}
