/*
 * Builds the previous live births edits set from twenty-five rules sharing one module: lettered
 * live births rules, two groups of four previous-deliveries rules, and six prefixed variants, all
 * in the order written. Every rule gets false except the last two.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_PrevLiveBirths_Edits : cEdits
    {
        public DAD_PrevLiveBirths_Edits(IModule module)
        {
            Include(new DAD_PreviousLiveBirths_18_05_10_A(module, false));
            Include(new DAD_PreviousLiveBirths_18_05_10_B(module, false));
            Include(new DAD_PreviousLiveBirths_18_05_10_C(module, false));
            Include(new DAD_PreviousLiveBirths_18_05_05_A(module, false));
            Include(new DAD_PreviousLiveBirths_18_05_51_A(module, false));
            // The first group of four previous-deliveries rules uses _B; the second uses _F, and
            // the gestational age set has the _D group.
            Include(new DAD_PreviousTermDeliveries_18_01_05_B(module, false));
            Include(new DAD_PreviousPreTermDeliveries_18_02_05_B(module, false));
            Include(new DAD_PreviousSpontaneousAbortions_18_03_05_B(module, false));
            Include(new DAD_PreviousTherapeuticAbortions_18_04_05_B(module, false));
            Include(new DAD_PreviousLiveBirths_18_05_05_B(module, false));
            Include(new DAD_PreviousLiveBirths_18_05_10_D(module, false));
            Include(new DAD_PreviousLiveBirths_18_05_05_C(module, false));
            Include(new DAD_PreviousLiveBirths_18_05_51_B(module, false));
            Include(new DAD_PreviousTermDeliveries_18_01_05_F(module, false));
            Include(new DAD_PreviousPreTermDeliveries_18_02_05_F(module, false));
            Include(new DAD_PreviousSpontaneousAbortions_18_03_05_F(module, false));
            Include(new DAD_PreviousTherapeuticAbortions_18_04_05_F(module, false));
            Include(new DAD_PreviousLiveBirths_18_05_05_D(module, false));

            // Prefixed 18_05_05 variants follow; the SK class carries a different name pattern
            // from the rest.
            Include(new DAD_MB_PreviousLiveBirths_18_05_05(module, false));

            Include(new DAD_SK_NumberPreviousLiveBirths_18_05_05(module, false));

            Include(new DAD_NU_PreviousLiveBirths_18_05_05_A(module, false));

            Include(new DAD_AB_PreviousLiveBirths_18_05_05(module, false));

            Include(new DAD_YT_PreviousLiveBirths_18_05_05(module, false));

            // These last two rules are the only ones given true in this set.
            Include(new DAD_PE_PreviousLiveBirths_18_05_05(module, true));
            Include(new DAD_PreviousLiveBirths_18_05_10_E(module, true));
        }
    }
}
