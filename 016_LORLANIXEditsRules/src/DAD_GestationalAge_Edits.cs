/*
 * Builds the gestational age edits set from thirty rules sharing one module: two diagnosis code
 * rules, lettered gestational age rules, a menses date rule, previous-deliveries rules, eight
 * prefixed variants and two closing gestational age rules. Each is created fresh and included in
 * the order written.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_GestationalAge_Edits : cEdits
    {
        public DAD_GestationalAge_Edits(IModule module)
        {
            // These two diagnosis code rules are the only ones given true in this set.
            Include(new DAD_DiagnosisCode_10_02_16_A(module, true));
            Include(new DAD_DiagnosisCode_10_02_16_B(module, true));
            Include(new DAD_GestationalAge_18_06_10_A(module, false));
            Include(new DAD_GestationalAge_18_06_16_A(module, false));
            Include(new DAD_GestationalAge_18_06_05_A(module, false));
            Include(new DAD_GestationalAge_18_06_04(module, false));
            Include(new DAD_GestationalAge_18_06_10_B(module, false));
            Include(new DAD_GestationalAge_18_06_16_B(module, false));
            Include(new DAD_GestationalAge_18_06_05_B(module, false));
            Include(new DAD_GestationalAge_18_06_05_C(module, false));
            Include(new DAD_GestationalAge_18_06_51_A(module, false));
            Include(new DAD_GestationalAge_18_06_51_B(module, false));
            // The last menses date set also includes this 18_08_16 rule, with false.
            Include(new DAD_DateOfMenses_18_08_16(module, false));
            // These four previous-deliveries rules use the _D suffix; the live births set includes
            // their _B and _F counterparts.
            Include(new DAD_PreviousTermDeliveries_18_01_05_D(module, false));
            Include(new DAD_PreviousPreTermDeliveries_18_02_05_D(module, false));
            Include(new DAD_PreviousSpontaneousAbortions_18_03_05_D(module, false));
            Include(new DAD_PreviousTherapeuticAbortions_18_04_05_D(module, false));
            Include(new DAD_GestationalAge_18_06_05_D(module, false));
            Include(new DAD_GestationalAge_18_06_16_C(module, false));
            Include(new DAD_GestationalAge_18_06_05_E(module, false));

            // Eight prefixed 18_06_05 variants follow, from MB through YT.
            Include(new DAD_MB_GestationalAge_18_06_05(module, false));

            Include(new DAD_Sk_GestationalAge_18_06_05(module, false));

            Include(new DAD_NL_GestationalAge_18_06_05(module, false));

            Include(new DAD_NS_GestationalAge_18_06_05(module, false));

            Include(new DAD_NB_GestationalAge_18_06_05(module, false));

            Include(new DAD_AB_GestationalAge_18_06_05(module, false));

            Include(new DAD_NU_GestationalAge_18_06_05(module, false));

            Include(new DAD_YT_GestationalAge_18_06_05(module, false));
            // The lettered _F and _G rules are added after all the prefixed variants.
            Include(new DAD_GestationalAge_18_06_05_F(module, false));
            Include(new DAD_GestationalAge_18_06_05_G(module, false));
        }
    }
}
