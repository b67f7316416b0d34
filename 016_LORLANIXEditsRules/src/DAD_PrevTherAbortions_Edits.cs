/*
 * Assembles the previous-therapeutic-abortions edit set from forty new rules, each passed to
 * Include with the same module. It mirrors the spontaneous-abortion set: _53 rules follow each
 * own-field _05 rule, with _52 before three _51 rules, then the prefixed rules and finally _10_D.
 * The PE rule is the only one built with true.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules;

public class DAD_PrevTherAbortions_Edits : cEdits
{
    /// <summary>
    /// A separate instance of each rule type is created for this set.
    /// </summary>
    public DAD_PrevTherAbortions_Edits(IModule module)
    {
        Include(new DAD_PreviousTherapeuticAbortions_18_04_10_A(module, false));
        Include(new DAD_PreviousTherapeuticAbortions_18_04_10_B(module, false));
        Include(new DAD_PreviousTherapeuticAbortions_18_04_10_C(module, false));
        Include(new DAD_PreviousTherapeuticAbortions_18_04_05_A(module, false));
        // This _53_A rule takes the slot that _04_A fills in the term and preterm sets.
        Include(new DAD_PreviousTherapeuticAbortions_18_04_53_A(module, false));
        // The shared B round lists the same five rules, in the same order, as the other history
        // sets.
        Include(new DAD_PreviousTermDeliveries_18_01_05_B(module, false));
        Include(new DAD_PreviousPreTermDeliveries_18_02_05_B(module, false));
        Include(new DAD_PreviousSpontaneousAbortions_18_03_05_B(module, false));
        Include(new DAD_PreviousTherapeuticAbortions_18_04_05_B(module, false));
        Include(new DAD_PreviousLiveBirths_18_05_05_B(module, false));
        Include(new DAD_PreviousTherapeuticAbortions_18_04_05_C(module, false));
        Include(new DAD_PreviousTherapeuticAbortions_18_04_53_B(module, false));
        // The D round ends with gestational age rather than live births.
        Include(new DAD_PreviousTermDeliveries_18_01_05_D(module, false));
        Include(new DAD_PreviousPreTermDeliveries_18_02_05_D(module, false));
        Include(new DAD_PreviousSpontaneousAbortions_18_03_05_D(module, false));
        Include(new DAD_PreviousTherapeuticAbortions_18_04_05_D(module, false));
        Include(new DAD_GestationalAge_18_06_05_D(module, false));
        Include(new DAD_PreviousTherapeuticAbortions_18_04_05_E(module, false));
        Include(new DAD_PreviousTherapeuticAbortions_18_04_53_C(module, false));
        // The F round ends with live-births rule D, as in the other history sets.
        Include(new DAD_PreviousTermDeliveries_18_01_05_F(module, false));
        Include(new DAD_PreviousPreTermDeliveries_18_02_05_F(module, false));
        Include(new DAD_PreviousSpontaneousAbortions_18_03_05_F(module, false));
        Include(new DAD_PreviousTherapeuticAbortions_18_04_05_F(module, false));
        Include(new DAD_PreviousLiveBirths_18_05_05_D(module, false));
        // The _52 rule is listed ahead of the three _51 rules.
        Include(new DAD_PreviousTherapeuticAbortions_18_04_52(module, false));
        Include(new DAD_PreviousTherapeuticAbortions_18_04_51_A(module, false));
        Include(new DAD_PreviousTherapeuticAbortions_18_04_51_B(module, false));
        Include(new DAD_PreviousTherapeuticAbortions_18_04_51_C(module, false));
        // The prefixed rules run from here through PE. MB, SK and YT contribute two each, and NS,
        // NB, NU, AB and PE one each.
        Include(new DAD_MB_PreviousTherapeuticAbortions_18_04_05_A(module, false));
        Include(new DAD_MB_PreviousTherapeuticAbortions_18_04_05_B(module, false));
        Include(new DAD_SK_NumberPreviousTherapeuticAbortions_18_04_05(module, false));
        Include(new DAD_SK_PreviousTherapeuticAbortions_18_04_05_B(module, false));
        Include(new DAD_NS_PreviousTherapeuticAbortions_18_04_05_B(module, false));
        Include(new DAD_NB_PreviousTherapeuticAbortions_18_04_05_B(module, false));
        Include(new DAD_NU_PreviousTherapeuticAbortions_18_04_05_B(module, false));
        Include(new DAD_AB_PreviousTherapeuticAbortions_18_04_05(module, false));
        Include(new DAD_YT_PreviousTherapeuticAbortions_18_04_05(module, false));
        Include(new DAD_YT_PreviousTherapeuticAbortions_18_04_05_B(module, false));
        // This is the only call in this set that passes true as the second argument.
        Include(new DAD_PE_PreviousTherapeuticAbortions_18_04_05(module, true));
        // The _10_D rule comes after all prefixed rules.
        Include(new DAD_PreviousTherapeuticAbortions_18_04_10_D(module, false));
    }
}
