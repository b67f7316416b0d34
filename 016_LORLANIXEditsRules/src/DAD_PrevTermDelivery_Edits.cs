/*
 * Assembles the previous-term-deliveries edit set from thirty-nine new rules, each passed to
 * Include with the same module and false. The field's own _10, _05 and _04 rules come first. They
 * are interleaved with the B, D and F cross-field rounds shared by the other history sets. These
 * are followed by four _51 rules, the rules with a two-letter prefix, and finally the _10_D rule.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules;

public class DAD_PrevTermDelivery_Edits : cEdits
{
    /// <summary>
    /// Rules are built per set, so adding one here does not change which objects other sets hold.
    /// </summary>
    public DAD_PrevTermDelivery_Edits(IModule module)
    {
        Include(new DAD_PreviousTermDeliveries_18_01_10_A(module, false));
        Include(new DAD_PreviousTermDeliveries_18_01_10_B(module, false));
        Include(new DAD_PreviousTermDeliveries_18_01_10_C(module, false));
        Include(new DAD_PreviousTermDeliveries_18_01_05_A(module, false));
        Include(new DAD_PreviousTermDeliveries_18_01_04_A(module, false));
        // The B round opens with this set's own term B rule. The same five rules stand in this
        // order in every history set.
        Include(new DAD_PreviousTermDeliveries_18_01_05_B(module, false));
        Include(new DAD_PreviousPreTermDeliveries_18_02_05_B(module, false));
        Include(new DAD_PreviousSpontaneousAbortions_18_03_05_B(module, false));
        Include(new DAD_PreviousTherapeuticAbortions_18_04_05_B(module, false));
        Include(new DAD_PreviousLiveBirths_18_05_05_B(module, false));
        Include(new DAD_PreviousTermDeliveries_18_01_05_C(module, false));
        Include(new DAD_PreviousTermDeliveries_18_01_04_B(module, false));
        // The D round ends with the gestational-age rule. The B and F rounds end with a
        // live-births rule instead.
        Include(new DAD_PreviousTermDeliveries_18_01_05_D(module, false));
        Include(new DAD_PreviousPreTermDeliveries_18_02_05_D(module, false));
        Include(new DAD_PreviousSpontaneousAbortions_18_03_05_D(module, false));
        Include(new DAD_PreviousTherapeuticAbortions_18_04_05_D(module, false));
        Include(new DAD_GestationalAge_18_06_05_D(module, false));
        Include(new DAD_PreviousTermDeliveries_18_01_05_E(module, false));
        Include(new DAD_PreviousTermDeliveries_18_01_04_C(module, false));
        // This F round matches the other history sets, ending with live-births rule D.
        Include(new DAD_PreviousTermDeliveries_18_01_05_F(module, false));
        Include(new DAD_PreviousPreTermDeliveries_18_02_05_F(module, false));
        Include(new DAD_PreviousSpontaneousAbortions_18_03_05_F(module, false));
        Include(new DAD_PreviousTherapeuticAbortions_18_04_05_F(module, false));
        Include(new DAD_PreviousLiveBirths_18_05_05_D(module, false));
        // The four _51 rules follow the last cross-field round.
        Include(new DAD_PreviousTermDeliveries_18_01_51_A(module, false));
        Include(new DAD_PreviousTermDeliveries_18_01_51_B(module, false));
        Include(new DAD_PreviousTermDeliveries_18_01_51_C(module, false));
        Include(new DAD_PreviousTermDeliveries_18_01_51_D(module, false));
        // The prefixed rules run to the next-to-last call. MB, SK and YT contribute two each, and
        // NL, NS, NB and AB one each.
        Include(new DAD_MB_PreviousTermDeliveries_18_01_05_A(module, false));
        Include(new DAD_MB_PreviousTermDeliveries_18_01_05_B(module, false));
        Include(new DAD_SK_PreviousTermDeliveries_18_01_05(module, false));
        Include(new DAD_SK_PreviousTermDeliveries_18_01_05_B(module, false));
        Include(new DAD_NL_PreviousTermDeliveries_18_01_05_A(module, false));
        Include(new DAD_NS_PreviousTermDeliveries_18_01_05_B(module, false));
        Include(new DAD_NB_PreviousTermDeliveries_18_01_05_B(module, false));
        Include(new DAD_AB_PreviousTermDeliveries_18_01_05(module, false));
        Include(new DAD_YT_PreviousTermDeliveries_18_01_05(module, false));
        Include(new DAD_YT_PreviousTermDeliveries_18_01_05_B(module, false));
        // The _10_D rule is placed last, after all the prefixed rules.
        Include(new DAD_PreviousTermDeliveries_18_01_10_D(module, false));
    }
}
