/*
 * Builds the weight edits set from twelve rules, all given false: a 07_03 group and then a 03_29
 * group.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_WeightKg_Edits : cEdits
    {
        public DAD_WeightKg_Edits(IModule module)
        {
            // Each group has two lettered _05 rules, a _52 rule, a _57 rule and two prefixed _16
            // rules.
            Include(new DAD_Weight_07_03_05_A(module, false));
            Include(new DAD_Weight_07_03_52(module, false));
            Include(new DAD_Weight_07_03_05_B(module, false));
            Include(new DAD_Weight_07_03_57(module, false));

            Include(new DAD_MB_Weight07_03_16(module, false));

            Include(new DAD_NL_Weight07_03_16(module, false));
            // The 03_29 group lists both _05 rules before _52, unlike the 07_03 group.
            Include(new DAD_Weight_03_29_05_A(module, false));
            Include(new DAD_Weight_03_29_05_B(module, false));
            Include(new DAD_Weight_03_29_52(module, false));
            Include(new DAD_Weight_03_29_57(module, false));

            Include(new DAD_MB_Weight_03_29_16(module, false));

            Include(new DAD_NL_Weight_03_29_16(module, false));
        }
    }
}
