/*
 * Assembles the previous-spontaneous-abortions edit set by constructing forty-one rules and
 * passing each to Include with the same module. It follows the preterm and term sets' layout, but
 * uses _53 rules where those sets use _04 rules. It also adds a _52 rule ahead of three _51 rules.
 * Only the rule with the PE prefix is built with true; every other call passes false.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules;

public class DAD_PrevSpontAbortions_Edits : cEdits
{
    /// <summary>
    /// Each call builds a new rule object, so this set's rule objects are separate from those made
    /// by any other set.
    /// </summary>
    public DAD_PrevSpontAbortions_Edits(IModule module)
    {
        Include(new DAD_PreviousSpontaneousAbortions_18_03_10_A(module, false));
        Include(new DAD_PreviousSpontaneousAbortions_18_03_10_B(module, false));
        Include(new DAD_PreviousSpontaneousAbortions_18_03_10_C(module, false));
        Include(new DAD_PreviousSpontaneousAbortions_18_03_05_A(module, false));
        // This _53_A rule holds the slot that the _04_A rule holds in the term and preterm sets.
        Include(new DAD_PreviousSpontaneousAbortions_18_03_53_A(module, false));
        // These five cross-field B rules match, in the same order, the block in the other three
        // history sets.
        Include(new DAD_PreviousTermDeliveries_18_01_05_B(module, false));
        Include(new DAD_PreviousPreTermDeliveries_18_02_05_B(module, false));
        Include(new DAD_PreviousSpontaneousAbortions_18_03_05_B(module, false));
        Include(new DAD_PreviousTherapeuticAbortions_18_04_05_B(module, false));
        Include(new DAD_PreviousLiveBirths_18_05_05_B(module, false));
        Include(new DAD_PreviousSpontaneousAbortions_18_03_05_C(module, false));
        Include(new DAD_PreviousSpontaneousAbortions_18_03_53_B(module, false));
        // This D round ends with the gestational-age rule instead of a live-births rule.
        Include(new DAD_PreviousTermDeliveries_18_01_05_D(module, false));
        Include(new DAD_PreviousPreTermDeliveries_18_02_05_D(module, false));
        Include(new DAD_PreviousSpontaneousAbortions_18_03_05_D(module, false));
        Include(new DAD_PreviousTherapeuticAbortions_18_04_05_D(module, false));
        Include(new DAD_GestationalAge_18_06_05_D(module, false));
        Include(new DAD_PreviousSpontaneousAbortions_18_03_05_E(module, false));
        Include(new DAD_PreviousSpontaneousAbortions_18_03_53_C(module, false));
        // The F round closes with live-births rule D, the same as in the other history sets.
        Include(new DAD_PreviousTermDeliveries_18_01_05_F(module, false));
        Include(new DAD_PreviousPreTermDeliveries_18_02_05_F(module, false));
        Include(new DAD_PreviousSpontaneousAbortions_18_03_05_F(module, false));
        Include(new DAD_PreviousTherapeuticAbortions_18_04_05_F(module, false));
        Include(new DAD_PreviousLiveBirths_18_05_05_D(module, false));
        // The _52 rule is listed before the three _51 rules; the term and preterm sets have no _52
        // rule here.
        Include(new DAD_PreviousSpontaneousAbortions_18_03_52(module, false));
        Include(new DAD_PreviousSpontaneousAbortions_18_03_51_A(module, false));
        Include(new DAD_PreviousSpontaneousAbortions_18_03_51_B(module, false));
        Include(new DAD_PreviousSpontaneousAbortions_18_03_51_C(module, false));
        // The prefixed rules run from here through the PE rule. MB, SK and YT each add two, and
        // NL, NS, NB, NU, AB and PE add one each.
        Include(new DAD_MB_PreviousSpontaneousAbortions_18_03_05_A(module, false));
        Include(new DAD_MB_PreviousSpontaneousAbortions_18_03_05_B(module, false));
        Include(new DAD_SK_NumberPreviousSpontaneousAbortions_18_03_05(module, false));
        Include(new DAD_SK_PreviousSpontaneousAbortions_18_03_05_B(module, false));
        Include(new DAD_NL_PreviousSpontaneousAbortions_18_03_05_A(module, false));
        Include(new DAD_NS_PreviousSpontaneousAbortions_18_03_05_B(module, false));
        Include(new DAD_NB_PreviousSpontaneousAbortions_18_03_05_B(module, false));
        Include(new DAD_NU_PreviousSpontaneousAbortions_18_03_05_B(module, false));
        Include(new DAD_AB_PreviousSpontaneousAbortions_18_03_05(module, false));
        Include(new DAD_YT_PreviousSpontaneousAbortions_18_03_05(module, false));
        Include(new DAD_YT_PreviousSpontaneousAbortions_18_03_05_B(module, false));
        // This is the only rule in this set constructed with true as its second argument.
        Include(new DAD_PE_PreviousSpontaneousAbortions_18_03_05(module, true));
        // The _10_D rule comes after every prefixed rule, separated from _10_A to _10_C at the
        // top.
        Include(new DAD_PreviousSpontaneousAbortions_18_03_10_D(module, false));
    }
}
