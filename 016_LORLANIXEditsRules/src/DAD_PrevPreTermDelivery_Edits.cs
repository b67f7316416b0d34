/*
 * Assembles the previous-preterm-deliveries edit set by constructing forty rule objects and
 * passing each to Include, all with the same module and false. The list has the shape shared by
 * the four pregnancy-history sets. The field's own rules come first, followed by three rounds of
 * cross-field rules tagged B, D and F, each led by more of this field's rules. The _51 rules and
 * the rules with a two-letter prefix come next, and the _10_D rule closes the list.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules;

public class DAD_PrevPreTermDelivery_Edits : cEdits
{
    /// <summary>
    /// Every rule is created fresh here, so no rule object is shared with other sets that include
    /// the same rule type. Include is reached through cEdits, since this class declares nothing but
    /// its constructor.
    /// </summary>
    public DAD_PrevPreTermDelivery_Edits(IModule module)
    {
        Include(new DAD_PreviousPreTermDeliveries_18_02_10_A(module, false));
        Include(new DAD_PreviousPreTermDeliveries_18_02_10_B(module, false));
        Include(new DAD_PreviousPreTermDeliveries_18_02_10_C(module, false));
        Include(new DAD_PreviousPreTermDeliveries_18_02_05_A(module, false));
        Include(new DAD_PreviousPreTermDeliveries_18_02_04_A(module, false));
        // These five cross-field rules, ending with live births, appear in this same order in the
        // term, spontaneous-abortion and therapeutic-abortion sets as well.
        Include(new DAD_PreviousTermDeliveries_18_01_05_B(module, false));
        Include(new DAD_PreviousPreTermDeliveries_18_02_05_B(module, false));
        Include(new DAD_PreviousSpontaneousAbortions_18_03_05_B(module, false));
        Include(new DAD_PreviousTherapeuticAbortions_18_04_05_B(module, false));
        Include(new DAD_PreviousLiveBirths_18_05_05_B(module, false));
        Include(new DAD_PreviousPreTermDeliveries_18_02_05_C(module, false));
        Include(new DAD_PreviousPreTermDeliveries_18_02_04_B(module, false));
        // In the second round, the gestational-age rule takes the place that a live-births rule
        // holds in the B and F rounds.
        Include(new DAD_PreviousTermDeliveries_18_01_05_D(module, false));
        Include(new DAD_PreviousPreTermDeliveries_18_02_05_D(module, false));
        Include(new DAD_PreviousSpontaneousAbortions_18_03_05_D(module, false));
        Include(new DAD_PreviousTherapeuticAbortions_18_04_05_D(module, false));
        Include(new DAD_GestationalAge_18_06_05_D(module, false));
        Include(new DAD_PreviousPreTermDeliveries_18_02_05_E(module, false));
        Include(new DAD_PreviousPreTermDeliveries_18_02_04_C(module, false));
        // The third round pairs the F rules for term, preterm, spontaneous and therapeutic counts
        // with live-births rule D.
        Include(new DAD_PreviousTermDeliveries_18_01_05_F(module, false));
        Include(new DAD_PreviousPreTermDeliveries_18_02_05_F(module, false));
        Include(new DAD_PreviousSpontaneousAbortions_18_03_05_F(module, false));
        Include(new DAD_PreviousTherapeuticAbortions_18_04_05_F(module, false));
        Include(new DAD_PreviousLiveBirths_18_05_05_D(module, false));
        // The four _51 rules sit after all cross-field rounds and before the prefixed rules.
        Include(new DAD_PreviousPreTermDeliveries_18_02_51_A(module, false));
        Include(new DAD_PreviousPreTermDeliveries_18_02_51_B(module, false));
        Include(new DAD_PreviousPreTermDeliveries_18_02_51_C(module, false));
        Include(new DAD_PreviousPreTermDeliveries_18_02_51_D(module, false));
        // From here to the next-to-last call, each rule name has a two-letter prefix after DAD_.
        // MB, SK and YT each contribute two rules; the other prefixes contribute one each.
        Include(new DAD_MB_PreviousPreTermDeliveries_18_02_05_A(module, false));
        Include(new DAD_MB_PreviousPreTermDeliveries_18_02_05_B(module, false));
        Include(new DAD_SK_PreviousPreTermDeliveries_18_02_05(module, false));
        Include(new DAD_SK_PreviousPreTermDeliveries_18_02_05_B(module, false));
        Include(new DAD_NL_PreviousPreTermDeliveries_18_02_05_A(module, false));
        Include(new DAD_NS_PreviousPreTermDeliveries_18_02_05_B(module, false));
        Include(new DAD_NB_PreviousPreTermDeliveries_18_02_05_B(module, false));
        Include(new DAD_NU_PreviousPreTermDeliveries_18_02_05_B(module, false));
        Include(new DAD_AB_PreviousPreTermDeliveries_18_02_05(module, false));
        Include(new DAD_YT_PreviousPreTermDeliveries_18_02_05(module, false));
        Include(new DAD_YT_PreviousPreTermDeliveries_18_02_05_B(module, false));
        // The _10_D rule is placed last, away from its _10_A to _10_C siblings at the top of the
        // list.
        Include(new DAD_PreviousPreTermDeliveries_18_02_10_D(module, false));
    }
}
