/*
 * Ties data fields to the edit checks that involve them. Each private method is named after a
 * field and calls Subscribe on the given IEdits parent once per check. Each call passes a string
 * key and an anonymous method that takes an MHRS_EditMethodsBase instance, picks the matching
 * check from it and casts it to MhrsEditMethodDelegate. Because the instance arrives as a
 * parameter, the check binds to whichever edits object is supplied when that anonymous method
 * runs, not to one fixed here. A field's method lists its own checks and also checks keyed to
 * other fields, so several methods subscribe the same key, and methods with empty bodies make no
 * Subscribe call.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    public partial class Mhrs_EditsFactory : IEditsFactory
    {
        /// <summary>
        /// Subscribes the BB6e check plus the two BB6g checks, so this field also reaches the edits
        /// keyed to BB6g; BB6f below has the same shape with its own key.
        /// </summary>
        private void BB6e(LORLANIX.ClassInterfaces.IEdits parent)
        {
            // The key repeats the suffix of the returned method name (BB6e_000460 gives
            // Income_BB6e_000460). Keeping key and name in step lets a maintainer find the check
            // from its key by a plain text search.
            Subscribe(parent, "BB6e_000460", delegate (MHRS_EditMethodsBase edits) { return (MhrsEditMethodDelegate)edits.Income_BB6e_000460; });
            // BB6g_000460 is also subscribed from BB6f and BB6g, so this one key reaches Subscribe
            // from three methods; whatever happens to a repeated key is decided inside Subscribe.
            Subscribe(parent, "BB6g_000460", delegate (MHRS_EditMethodsBase edits) { return (MhrsEditMethodDelegate)edits.Income_BB6g_000460; });
            // Returns the NoIncome_ check rather than an Income_ one, though the key keeps the
            // same field_number form as the others.
            Subscribe(parent, "BB6g_001360", delegate (MHRS_EditMethodsBase edits) { return (MhrsEditMethodDelegate)edits.NoIncome_BB6g_001360; });
        }
        /// <summary>
        /// Mirrors BB6e with the f letter: its own 000460 check, then the same two BB6g checks.
        /// </summary>
        private void BB6f(LORLANIX.ClassInterfaces.IEdits parent)
        {
            Subscribe(parent, "BB6f_000460", delegate (MHRS_EditMethodsBase edits) { return (MhrsEditMethodDelegate)edits.Income_BB6f_000460; });
            Subscribe(parent, "BB6g_000460", delegate (MHRS_EditMethodsBase edits) { return (MhrsEditMethodDelegate)edits.Income_BB6g_000460; });
            Subscribe(parent, "BB6g_001360", delegate (MHRS_EditMethodsBase edits) { return (MhrsEditMethodDelegate)edits.NoIncome_BB6g_001360; });
        }
        /// <summary>
        /// Subscribes the 000460 check for every letter from a to g plus BB6g_001360, eight calls
        /// in all, so BB6g reaches every Income_ check in this group while BB6e and BB6f reach only
        /// their own and BB6g's.
        /// </summary>
        private void BB6g(LORLANIX.ClassInterfaces.IEdits parent)
        {
            Subscribe(parent, "BB6a_000460", delegate (MHRS_EditMethodsBase edits) { return (MhrsEditMethodDelegate)edits.Income_BB6a_000460; });
            Subscribe(parent, "BB6b_000460", delegate (MHRS_EditMethodsBase edits) { return (MhrsEditMethodDelegate)edits.Income_BB6b_000460; });
            Subscribe(parent, "BB6c_000460", delegate (MHRS_EditMethodsBase edits) { return (MhrsEditMethodDelegate)edits.Income_BB6c_000460; });
            Subscribe(parent, "BB6d_000460", delegate (MHRS_EditMethodsBase edits) { return (MhrsEditMethodDelegate)edits.Income_BB6d_000460; });
            Subscribe(parent, "BB6e_000460", delegate (MHRS_EditMethodsBase edits) { return (MhrsEditMethodDelegate)edits.Income_BB6e_000460; });
            Subscribe(parent, "BB6f_000460", delegate (MHRS_EditMethodsBase edits) { return (MhrsEditMethodDelegate)edits.Income_BB6f_000460; });
            Subscribe(parent, "BB6g_000460", delegate (MHRS_EditMethodsBase edits) { return (MhrsEditMethodDelegate)edits.Income_BB6g_000460; });
            Subscribe(parent, "BB6g_001360", delegate (MHRS_EditMethodsBase edits) { return (MhrsEditMethodDelegate)edits.NoIncome_BB6g_001360; });
        }
        /// <summary>
        /// X50a through X50h share one shape: the field's own 000820 payment check, then the two
        /// X50i checks 000830 and 001500, which every one of these eight methods subscribes.
        /// </summary>
        private void X50a(LORLANIX.ClassInterfaces.IEdits parent)
        {
            Subscribe(parent, "X50a_000820", delegate (MHRS_EditMethodsBase edits) { return (MhrsEditMethodDelegate)edits.Payment_X50a_000820; });
            Subscribe(parent, "X50i_000830", delegate (MHRS_EditMethodsBase edits) { return (MhrsEditMethodDelegate)edits.Payment_X50i_000830; });
            // Returns a ResponsibilityForPayment_ check rather than a Payment_ check, still under
            // the X50i prefix.
            Subscribe(parent, "X50i_001500", delegate (MHRS_EditMethodsBase edits) { return (MhrsEditMethodDelegate)edits.ResponsibilityForPayment_X50i_001500; });
        }
        /// <summary>
        /// Same three calls as X50a with the key letter and method letter both changed to b.
        /// </summary>
        private void X50b(LORLANIX.ClassInterfaces.IEdits parent)
        {
            Subscribe(parent, "X50b_000820", delegate (MHRS_EditMethodsBase edits) { return (MhrsEditMethodDelegate)edits.Payment_X50b_000820; });
            Subscribe(parent, "X50i_000830", delegate (MHRS_EditMethodsBase edits) { return (MhrsEditMethodDelegate)edits.Payment_X50i_000830; });
            Subscribe(parent, "X50i_001500", delegate (MHRS_EditMethodsBase edits) { return (MhrsEditMethodDelegate)edits.ResponsibilityForPayment_X50i_001500; });
        }
        /// <summary>
        /// Same shape again for c; only the first key and its method change between these methods.
        /// </summary>
        private void X50c(LORLANIX.ClassInterfaces.IEdits parent)
        {
            Subscribe(parent, "X50c_000820", delegate (MHRS_EditMethodsBase edits) { return (MhrsEditMethodDelegate)edits.Payment_X50c_000820; });
            Subscribe(parent, "X50i_000830", delegate (MHRS_EditMethodsBase edits) { return (MhrsEditMethodDelegate)edits.Payment_X50i_000830; });
            Subscribe(parent, "X50i_001500", delegate (MHRS_EditMethodsBase edits) { return (MhrsEditMethodDelegate)edits.ResponsibilityForPayment_X50i_001500; });
        }
        /// <summary>
        /// Same shape for d, with the two shared X50i checks unchanged.
        /// </summary>
        private void X50d(LORLANIX.ClassInterfaces.IEdits parent)
        {
            Subscribe(parent, "X50d_000820", delegate (MHRS_EditMethodsBase edits) { return (MhrsEditMethodDelegate)edits.Payment_X50d_000820; });
            Subscribe(parent, "X50i_000830", delegate (MHRS_EditMethodsBase edits) { return (MhrsEditMethodDelegate)edits.Payment_X50i_000830; });
            Subscribe(parent, "X50i_001500", delegate (MHRS_EditMethodsBase edits) { return (MhrsEditMethodDelegate)edits.ResponsibilityForPayment_X50i_001500; });
        }
        /// <summary>
        /// Same shape for e.
        /// </summary>
        private void X50e(LORLANIX.ClassInterfaces.IEdits parent)
        {
            Subscribe(parent, "X50e_000820", delegate (MHRS_EditMethodsBase edits) { return (MhrsEditMethodDelegate)edits.Payment_X50e_000820; });
            Subscribe(parent, "X50i_000830", delegate (MHRS_EditMethodsBase edits) { return (MhrsEditMethodDelegate)edits.Payment_X50i_000830; });
            Subscribe(parent, "X50i_001500", delegate (MHRS_EditMethodsBase edits) { return (MhrsEditMethodDelegate)edits.ResponsibilityForPayment_X50i_001500; });
        }
        /// <summary>
        /// Same shape for f.
        /// </summary>
        private void X50f(LORLANIX.ClassInterfaces.IEdits parent)
        {
            Subscribe(parent, "X50f_000820", delegate (MHRS_EditMethodsBase edits) { return (MhrsEditMethodDelegate)edits.Payment_X50f_000820; });
            Subscribe(parent, "X50i_000830", delegate (MHRS_EditMethodsBase edits) { return (MhrsEditMethodDelegate)edits.Payment_X50i_000830; });
            Subscribe(parent, "X50i_001500", delegate (MHRS_EditMethodsBase edits) { return (MhrsEditMethodDelegate)edits.ResponsibilityForPayment_X50i_001500; });
        }
        /// <summary>
        /// Same shape for g; its 000820 method is also returned under another key in X50i below.
        /// </summary>
        private void X50g(LORLANIX.ClassInterfaces.IEdits parent)
        {
            Subscribe(parent, "X50g_000820", delegate (MHRS_EditMethodsBase edits) { return (MhrsEditMethodDelegate)edits.Payment_X50g_000820; });
            Subscribe(parent, "X50i_000830", delegate (MHRS_EditMethodsBase edits) { return (MhrsEditMethodDelegate)edits.Payment_X50i_000830; });
            Subscribe(parent, "X50i_001500", delegate (MHRS_EditMethodsBase edits) { return (MhrsEditMethodDelegate)edits.ResponsibilityForPayment_X50i_001500; });
        }
        /// <summary>
        /// Same shape for h, binding X50h_000820 to Payment_X50h_000820.
        /// </summary>
        private void X50h(LORLANIX.ClassInterfaces.IEdits parent)
        {
            Subscribe(parent, "X50h_000820", delegate (MHRS_EditMethodsBase edits) { return (MhrsEditMethodDelegate)edits.Payment_X50h_000820; });
            Subscribe(parent, "X50i_000830", delegate (MHRS_EditMethodsBase edits) { return (MhrsEditMethodDelegate)edits.Payment_X50i_000830; });
            Subscribe(parent, "X50i_001500", delegate (MHRS_EditMethodsBase edits) { return (MhrsEditMethodDelegate)edits.ResponsibilityForPayment_X50i_001500; });
        }
        /// <summary>
        /// The reverse of the X50a–X50h methods: X50i subscribes its own 000830 check first, then a
        /// 000820 key for each letter from a to h, then 001500, ten calls in all. Editing X50i
        /// therefore reaches every sibling's payment key, while each sibling reaches only its own
        /// key and the two X50i ones.
        /// </summary>
        private void X50i(LORLANIX.ClassInterfaces.IEdits parent)
        {
            Subscribe(parent, "X50i_000830", delegate (MHRS_EditMethodsBase edits) { return (MhrsEditMethodDelegate)edits.Payment_X50i_000830; });
            Subscribe(parent, "X50a_000820", delegate (MHRS_EditMethodsBase edits) { return (MhrsEditMethodDelegate)edits.Payment_X50a_000820; });
            Subscribe(parent, "X50b_000820", delegate (MHRS_EditMethodsBase edits) { return (MhrsEditMethodDelegate)edits.Payment_X50b_000820; });
            Subscribe(parent, "X50c_000820", delegate (MHRS_EditMethodsBase edits) { return (MhrsEditMethodDelegate)edits.Payment_X50c_000820; });
            Subscribe(parent, "X50d_000820", delegate (MHRS_EditMethodsBase edits) { return (MhrsEditMethodDelegate)edits.Payment_X50d_000820; });
            Subscribe(parent, "X50e_000820", delegate (MHRS_EditMethodsBase edits) { return (MhrsEditMethodDelegate)edits.Payment_X50e_000820; });
            Subscribe(parent, "X50f_000820", delegate (MHRS_EditMethodsBase edits) { return (MhrsEditMethodDelegate)edits.Payment_X50f_000820; });
            Subscribe(parent, "X50g_000820", delegate (MHRS_EditMethodsBase edits) { return (MhrsEditMethodDelegate)edits.Payment_X50g_000820; });
            // In this method only this line's key letter differs from its method letter: key
            // X50h_000820 returns Payment_X50g_000820, while X50h() binds the same key to
            // Payment_X50h_000820. The check reached through this key therefore depends on which
            // field method subscribed it, and editing either method does not carry over to the
            // other.
            Subscribe(parent, "X50h_000820", delegate (MHRS_EditMethodsBase edits) { return (MhrsEditMethodDelegate)edits.Payment_X50g_000820; }); //note that this is on purpose
            Subscribe(parent, "X50i_001500", delegate (MHRS_EditMethodsBase edits) { return (MhrsEditMethodDelegate)edits.ResponsibilityForPayment_X50i_001500; });
        }
        /// <summary>
        /// Empty body: BB7a makes no Subscribe call, so this factory ties no check to it.
        /// </summary>
        private void BB7a(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }
        /// <summary>
        /// Empty, like BB7a.
        /// </summary>
        private void BB7b(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }
        /// <summary>
        /// Empty, like BB7a.
        /// </summary>
        private void BB7c(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }
        /// <summary>
        /// Empty; none of the SignOff, SignDate or SignCoder methods for BB subscribe anything.
        /// </summary>
        private void SignOffBB(LORLANIX.ClassInterfaces.IEdits parent)
        {

        }
        /// <summary>
        /// Empty.
        /// </summary>
        private void SignDateBB(LORLANIX.ClassInterfaces.IEdits parent)
        {

        }
        /// <summary>
        /// Empty.
        /// </summary>
        private void SignCoderBB(LORLANIX.ClassInterfaces.IEdits parent)
        {

        }
        /// <summary>
        /// The largest method here, eighteen Subscribe calls whose keys run across the BB2, CC1,
        /// X80, X130, X131, Q1v, Q2a, X75, X8c, A1 and DD6 prefixes. Only DD6_001550 among them is
        /// also subscribed from another method in this file (DD6). Each key still maps to the
        /// method whose name ends with it.
        /// </summary>
        private void AdmitDate(LORLANIX.ClassInterfaces.IEdits parent)
        {
            Subscribe(parent, "BB2_000440", delegate (MHRS_EditMethodsBase edits) { return (MhrsEditMethodDelegate)edits.BirthDate_BB2_000440; });
            // CC1 contributes two DateStayBegan checks, 000490 here and 001170 two lines down;
            // each number needs its own call because a key names one method.
            Subscribe(parent, "CC1_000490", delegate (MHRS_EditMethodsBase edits) { return (MhrsEditMethodDelegate)edits.DateStayBegan_CC1_000490; });
            Subscribe(parent, "BB2_000450", delegate (MHRS_EditMethodsBase edits) { return (MhrsEditMethodDelegate)edits.InformalSupport_BB2_000450; });
            Subscribe(parent, "CC1_001170", delegate (MHRS_EditMethodsBase edits) { return (MhrsEditMethodDelegate)edits.DateStayBegan_CC1_001170; });
            // The two DischDate checks (X80_000851 here and X80_001150 later) are not adjacent;
            // the call order only sets the order in which keys reach Subscribe.
            Subscribe(parent, "X80_000851", delegate (MHRS_EditMethodsBase edits) { return (MhrsEditMethodDelegate)edits.DischDate_X80_000851; });
            // X130 and X131 each add several numbered checks of the same family, two for X130 and
            // four for X131, one call apiece.
            Subscribe(parent, "X130_001900", delegate (MHRS_EditMethodsBase edits) { return (MhrsEditMethodDelegate)edits.DaysAwayBedComb_X130_001900; });
            Subscribe(parent, "X130_001910", delegate (MHRS_EditMethodsBase edits) { return (MhrsEditMethodDelegate)edits.DaysAwayBedComb_X130_001910; });
            Subscribe(parent, "Q1v_002890", delegate (MHRS_EditMethodsBase edits) { return (MhrsEditMethodDelegate)edits.DSM5_ProvisionalDiagnosticCategory_Q1v_002890; });
            Subscribe(parent, "X131_002680", delegate (MHRS_EditMethodsBase edits) { return (MhrsEditMethodDelegate)edits.DaysAwayFromBedPreviousFiscalYear_X131_002680; });
            Subscribe(parent, "X131_002690", delegate (MHRS_EditMethodsBase edits) { return (MhrsEditMethodDelegate)edits.DaysAwayFromBedPreviousFiscalYear_X131_002690; });
            Subscribe(parent, "X131_002590", delegate (MHRS_EditMethodsBase edits) { return (MhrsEditMethodDelegate)edits.DaysAwayFromBedPreviousFiscalYear_X131_002590; });
            Subscribe(parent, "X131_002600", delegate (MHRS_EditMethodsBase edits) { return (MhrsEditMethodDelegate)edits.DaysAwayFromBedPreviousFiscalYear_X131_002600; });
            Subscribe(parent, "Q2a_000401", delegate (MHRS_EditMethodsBase edits) { return (MhrsEditMethodDelegate)edits.DSM5_CodeA_Q2a_000401; });
            Subscribe(parent, "X75_001675", delegate (MHRS_EditMethodsBase edits) { return (MhrsEditMethodDelegate)edits.DaysInAlternativeLevelOfCare_X75_001675; });
            Subscribe(parent, "X80_001150", delegate (MHRS_EditMethodsBase edits) { return (MhrsEditMethodDelegate)edits.DischDate_X80_001150; });
            Subscribe(parent, "X8c_002140", delegate (MHRS_EditMethodsBase edits) { return (MhrsEditMethodDelegate)edits.DateArrivedOnInpatientUnitFromED_X8c_002140; });
            Subscribe(parent, "A1_000270", delegate (MHRS_EditMethodsBase edits) { return (MhrsEditMethodDelegate)edits.AssessmentRefDate_A1_000270; });
            // DD6_001550 is subscribed here and again from DD6(), so both fields lead to the same
            // age check.
            Subscribe(parent, "DD6_001550", delegate (MHRS_EditMethodsBase edits) { return (MhrsEditMethodDelegate)edits.AgeAtFirstHospitalization_DD6_001550; });
        }
        /// <summary>
        /// CC2a through CC2e and CC2g each subscribe only CC2g_001511, so any of these six fields
        /// leads to that single ReasonAdmit check.
        /// </summary>
        private void CC2a(LORLANIX.ClassInterfaces.IEdits parent)
        {
            Subscribe(parent, "CC2g_001511", delegate (MHRS_EditMethodsBase edits) { return (MhrsEditMethodDelegate)edits.ReasonAdmit_CC2g_001511; });
        }
        /// <summary>
        /// Same single subscription as CC2a.
        /// </summary>
        private void CC2b(LORLANIX.ClassInterfaces.IEdits parent)
        {
            Subscribe(parent, "CC2g_001511", delegate (MHRS_EditMethodsBase edits) { return (MhrsEditMethodDelegate)edits.ReasonAdmit_CC2g_001511; });
        }
        /// <summary>
        /// Same single subscription as CC2a.
        /// </summary>
        private void CC2c(LORLANIX.ClassInterfaces.IEdits parent)
        {
            Subscribe(parent, "CC2g_001511", delegate (MHRS_EditMethodsBase edits) { return (MhrsEditMethodDelegate)edits.ReasonAdmit_CC2g_001511; });
        }
        /// <summary>
        /// Same single subscription as CC2a.
        /// </summary>
        private void CC2d(LORLANIX.ClassInterfaces.IEdits parent)
        {
            Subscribe(parent, "CC2g_001511", delegate (MHRS_EditMethodsBase edits) { return (MhrsEditMethodDelegate)edits.ReasonAdmit_CC2g_001511; });
        }
        /// <summary>
        /// Same single subscription as CC2a.
        /// </summary>
        private void CC2e(LORLANIX.ClassInterfaces.IEdits parent)
        {
            Subscribe(parent, "CC2g_001511", delegate (MHRS_EditMethodsBase edits) { return (MhrsEditMethodDelegate)edits.ReasonAdmit_CC2g_001511; });
        }
        /// <summary>
        /// CC2f subscribes two of its own ReasonAdmit checks, the A5aA5b police-intervention check
        /// and the CC2f justice-system check; CC2h repeats these four calls. CC2f does not
        /// subscribe CC2g_001511.
        /// </summary>
        private void CC2f(LORLANIX.ClassInterfaces.IEdits parent)
        {
            Subscribe(parent, "CC2f_000502", delegate (MHRS_EditMethodsBase edits) { return (MhrsEditMethodDelegate)edits.ReasonAdmit_CC2f_000502; });
            Subscribe(parent, "CC2f_001561", delegate (MHRS_EditMethodsBase edits) { return (MhrsEditMethodDelegate)edits.ReasonAdmit_CC2f_001561; });
            Subscribe(parent, "A5aA5b_001611", delegate (MHRS_EditMethodsBase edits) { return (MhrsEditMethodDelegate)edits.PoliceIntervention_A5aA5b_001611; });
            Subscribe(parent, "CC2f_002080", delegate (MHRS_EditMethodsBase edits) { return (MhrsEditMethodDelegate)edits.JusticeSystem_CC2f_002080; });
        }
        /// <summary>
        /// Subscribes only its own CC2g_001511 check, the key shared by the CC2a–CC2e methods and
        /// CC2h.
        /// </summary>
        private void CC2g(LORLANIX.ClassInterfaces.IEdits parent)
        {
            Subscribe(parent, "CC2g_001511", delegate (MHRS_EditMethodsBase edits) { return (MhrsEditMethodDelegate)edits.ReasonAdmit_CC2g_001511; });
        }
        /// <summary>
        /// The four CC2f calls, then the DSM not-applicable check Q1v_002861 and CC2g_001511, six
        /// in all; CC2h is the only CC2 method that reaches both the CC2f group and the shared CC2g
        /// key.
        /// </summary>
        private void CC2h(LORLANIX.ClassInterfaces.IEdits parent)
        {
            Subscribe(parent, "CC2f_000502", delegate (MHRS_EditMethodsBase edits) { return (MhrsEditMethodDelegate)edits.ReasonAdmit_CC2f_000502; });
            Subscribe(parent, "CC2f_001561", delegate (MHRS_EditMethodsBase edits) { return (MhrsEditMethodDelegate)edits.ReasonAdmit_CC2f_001561; });
            Subscribe(parent, "A5aA5b_001611", delegate (MHRS_EditMethodsBase edits) { return (MhrsEditMethodDelegate)edits.PoliceIntervention_A5aA5b_001611; });
            Subscribe(parent, "CC2f_002080", delegate (MHRS_EditMethodsBase edits) { return (MhrsEditMethodDelegate)edits.JusticeSystem_CC2f_002080; });
            // Q1v_002861 is subscribed from no other method in this file; AdmitDate uses a
            // different Q1v key.
            Subscribe(parent, "Q1v_002861", delegate (MHRS_EditMethodsBase edits) { return (MhrsEditMethodDelegate)edits.DSM_Not_Applicable_Q1v_002861; });
            Subscribe(parent, "CC2g_001511", delegate (MHRS_EditMethodsBase edits) { return (MhrsEditMethodDelegate)edits.ReasonAdmit_CC2g_001511; });
        }
        /// <summary>
        /// Two PostalCode checks for X60, numbers 001000 and 001200, one call each.
        /// </summary>
        private void X60(LORLANIX.ClassInterfaces.IEdits parent)
        {
            Subscribe(parent, "X60_001000", delegate (MHRS_EditMethodsBase edits) { return (MhrsEditMethodDelegate)edits.PostalCode_X60_001000; });
            Subscribe(parent, "X60_001200", delegate (MHRS_EditMethodsBase edits) { return (MhrsEditMethodDelegate)edits.PostalCode_X60_001200; });
        }
        /// <summary>
        /// Empty; CC3 makes no Subscribe call.
        /// </summary>
        private void CC3(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }
        /// <summary>
        /// Subscribes the two numbered X65 checks but not FacilityX65, which only X65() below
        /// subscribes.
        /// </summary>
        private void CC4a(LORLANIX.ClassInterfaces.IEdits parent)
        {
            Subscribe(parent, "X65_000841", delegate (MHRS_EditMethodsBase edits) { return (MhrsEditMethodDelegate)edits.ReferredFrom_X65_000841; });
            Subscribe(parent, "X65_002540", delegate (MHRS_EditMethodsBase edits) { return (MhrsEditMethodDelegate)edits.ReferredFromFacilityNum_X65_002540; });
        }
        /// <summary>
        /// Empty.
        /// </summary>
        private void CC4b(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }
        /// <summary>
        /// Same two numbered checks as CC4a plus FacilityX65, three calls.
        /// </summary>
        private void X65(LORLANIX.ClassInterfaces.IEdits parent)
        {
            Subscribe(parent, "X65_000841", delegate (MHRS_EditMethodsBase edits) { return (MhrsEditMethodDelegate)edits.ReferredFrom_X65_000841; });
            // This key breaks the field_number form: FacilityX65 carries no number, and the
            // returned method InvalidProvinceTerritory_FacilityX65 ends with the same text, so the
            // key-to-name match still holds.
            Subscribe(parent, "FacilityX65", delegate (MHRS_EditMethodsBase edits) { return (MhrsEditMethodDelegate)edits.InvalidProvinceTerritory_FacilityX65; });
            Subscribe(parent, "X65_002540", delegate (MHRS_EditMethodsBase edits) { return (MhrsEditMethodDelegate)edits.ReferredFromFacilityNum_X65_002540; });
        }
        /// <summary>
        /// Empty.
        /// </summary>
        private void CC5(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }
        /// <summary>
        /// Empty; none of the SignOff, SignDate or SignCoder methods for CC subscribe anything.
        /// </summary>
        private void SignOffCC(LORLANIX.ClassInterfaces.IEdits parent)
        {

        }
        /// <summary>
        /// Empty.
        /// </summary>
        private void SignDateCC(LORLANIX.ClassInterfaces.IEdits parent)
        {

        }
        /// <summary>
        /// Empty.
        /// </summary>
        private void SignCoderCC(LORLANIX.ClassInterfaces.IEdits parent)
        {

        }
        /// <summary>
        /// DD1 subscribes three of its own checks (000520, 000530, 000540) and the DD4 checks
        /// 000570 and 000580. DD4() subscribes that DD4 pair and DD1_000540 as well, so these two
        /// fields share three keys.
        /// </summary>
        private void DD1(LORLANIX.ClassInterfaces.IEdits parent)
        {
            Subscribe(parent, "DD1_000520", delegate (MHRS_EditMethodsBase edits) { return (MhrsEditMethodDelegate)edits.NumPsychAdmitsRecent_DD1_000520; });
            Subscribe(parent, "DD1_000530", delegate (MHRS_EditMethodsBase edits) { return (MhrsEditMethodDelegate)edits.PsychAdmitsRecent_DD1_000530; });
            Subscribe(parent, "DD4_000570", delegate (MHRS_EditMethodsBase edits) { return (MhrsEditMethodDelegate)edits.TimeHospitalized_DD4_000570; });
            Subscribe(parent, "DD4_000580", delegate (MHRS_EditMethodsBase edits) { return (MhrsEditMethodDelegate)edits.TimeHospitalized_DD4_000580; });
            // Comes after the DD4 checks rather than next to the other DD1 checks; this changes
            // only the order in which keys reach Subscribe.
            Subscribe(parent, "DD1_000540", delegate (MHRS_EditMethodsBase edits) { return (MhrsEditMethodDelegate)edits.NumPsychAdmitsRecent_DD1_000540; });
        }
        /// <summary>
        /// DD2 shares DD1_000520 with DD1, and DD2_000550 and DD3_000560 with DD3.
        /// </summary>
        private void DD2(LORLANIX.ClassInterfaces.IEdits parent)
        {
            Subscribe(parent, "DD1_000520", delegate (MHRS_EditMethodsBase edits) { return (MhrsEditMethodDelegate)edits.NumPsychAdmitsRecent_DD1_000520; });
            Subscribe(parent, "DD2_000550", delegate (MHRS_EditMethodsBase edits) { return (MhrsEditMethodDelegate)edits.PsychAdmitsLife_DD2_000550; });
            Subscribe(parent, "DD3_000560", delegate (MHRS_EditMethodsBase edits) { return (MhrsEditMethodDelegate)edits.TimeSinceLastDisch_DD3_000560; });
        }
        /// <summary>
        /// DD3 shares DD1_000530 with DD1, DD2_000550 and DD3_000560 with DD2, and DD4_000590 with
        /// DD4, so it overlaps with each of DD1, DD2 and DD4.
        /// </summary>
        private void DD3(LORLANIX.ClassInterfaces.IEdits parent)
        {
            Subscribe(parent, "DD1_000530", delegate (MHRS_EditMethodsBase edits) { return (MhrsEditMethodDelegate)edits.PsychAdmitsRecent_DD1_000530; });
            Subscribe(parent, "DD2_000550", delegate (MHRS_EditMethodsBase edits) { return (MhrsEditMethodDelegate)edits.PsychAdmitsLife_DD2_000550; });
            Subscribe(parent, "DD3_000560", delegate (MHRS_EditMethodsBase edits) { return (MhrsEditMethodDelegate)edits.TimeSinceLastDisch_DD3_000560; });
            Subscribe(parent, "DD4_000590", delegate (MHRS_EditMethodsBase edits) { return (MhrsEditMethodDelegate)edits.TimeHospitalized_DD4_000590; });
        }
        /// <summary>
        /// DD4's own three checks (000570, 000580, 000590) plus DD1_000540; only 000590 is also
        /// subscribed from DD3 rather than DD1.
        /// </summary>
        private void DD4(LORLANIX.ClassInterfaces.IEdits parent)
        {
            Subscribe(parent, "DD4_000570", delegate (MHRS_EditMethodsBase edits) { return (MhrsEditMethodDelegate)edits.TimeHospitalized_DD4_000570; });
            Subscribe(parent, "DD4_000580", delegate (MHRS_EditMethodsBase edits) { return (MhrsEditMethodDelegate)edits.TimeHospitalized_DD4_000580; });
            Subscribe(parent, "DD1_000540", delegate (MHRS_EditMethodsBase edits) { return (MhrsEditMethodDelegate)edits.NumPsychAdmitsRecent_DD1_000540; });
            Subscribe(parent, "DD4_000590", delegate (MHRS_EditMethodsBase edits) { return (MhrsEditMethodDelegate)edits.TimeHospitalized_DD4_000590; });
        }
		/// <summary>
		/// Empty; DD5 makes no Subscribe call.
		/// </summary>
		private void DD5(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }
        /// <summary>
        /// One subscription, the age check that AdmitDate() also subscribes.
        /// </summary>
        private void DD6(LORLANIX.ClassInterfaces.IEdits parent)
        {
            Subscribe(parent, "DD6_001550", delegate (MHRS_EditMethodsBase edits) { return (MhrsEditMethodDelegate)edits.AgeAtFirstHospitalization_DD6_001550; });
        }
        /// <summary>
        /// Empty; none of the SignOff, SignDate or SignCoder methods for DD subscribe anything.
        /// </summary>
        private void SignOffDD(LORLANIX.ClassInterfaces.IEdits parent)
        {

        }
        /// <summary>
        /// Empty.
        /// </summary>
        private void SignDateDD(LORLANIX.ClassInterfaces.IEdits parent)
        {

        }
        /// <summary>
        /// Empty.
        /// </summary>
        private void SignCoderDD(LORLANIX.ClassInterfaces.IEdits parent)
        {

        }
    }
}
