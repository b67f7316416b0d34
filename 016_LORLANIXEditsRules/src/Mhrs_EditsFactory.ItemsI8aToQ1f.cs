/*
 * Holds one private method per item name, each of which either does nothing or passes its parent
 * IEdits to Subscribe together with a string key and a lambda that picks one member off an edits
 * object. Nothing here keeps state of its own; whatever Subscribe records lives behind that call.
 * Many keys are registered by more than one method: every J1 item and J2 share J2_000741, L6 and
 * X6 share X6_001660, P5 and X140 share two X140 keys, and Q1a to Q1f share three keys. What
 * Subscribe does with a repeated key therefore decides whether such a rule is attached once or
 * several times when more than one of these methods runs.
 */
namespace LORLANIX.EditsRules
{
    public partial class Mhrs_EditsFactory : IEditsFactory
    {
        #region I through X

        /// <summary>
        /// Registers the I8a key and also the I8b key, not just its own. I8b below registers the
        /// identical two pairs in the same order, so running both methods passes each of these keys
        /// to Subscribe twice.
        /// </summary>
        private void I8a(LORLANIX.ClassInterfaces.IEdits parent)
        {
            // The key string repeats the item and number suffix of the member the lambda selects.
            // The lambda captures nothing and reads the member only when it is invoked, not when
            // Subscribe runs, so edits is touched only when the stored delegate is later called.
            Subscribe(parent, "I8a_000710", (edits) => edits.PainFrequency_I8a_000710);
            Subscribe(parent, "I8b_000720", (edits) => edits.PainIntensity_I8b_000720);
        }

        private void I8b(LORLANIX.ClassInterfaces.IEdits parent)
        {
            // Same two calls as I8a, in the same order; if either pair changes, both methods have
            // to change together or the two items will stop registering the same rules.
            Subscribe(parent, "I8a_000710", (edits) => edits.PainFrequency_I8a_000710);
            Subscribe(parent, "I8b_000720", (edits) => edits.PainIntensity_I8b_000720);
        }

        /// <summary>
        /// One registration: the key and the selected member end in the same I9 and number suffix.
        /// </summary>
        private void I9(LORLANIX.ClassInterfaces.IEdits parent)
        {
            Subscribe(parent, "I9_000730", (edits) => edits.BladderContinence_I9_000730);
        }

        /// <summary>
        /// Empty body, so nothing is passed to Subscribe for this item. The same holds for every
        /// method further down whose braces enclose no statements, including all the SignOff,
        /// SignDate and SignCoder methods of each section.
        /// </summary>
        private void I10(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }

        private void I11a(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }

        private void I11b(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }

        private void I11c(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }

        private void I11d(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }

        private void I11e(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }

        private void I11f(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }

        private void I11g(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }

        /// <summary>
        /// Registers four keys for a single item. Three select members that share the
        /// OtherMedicalDiagnoses stem and differ only in the trailing segments, and the fourth
        /// selects MedicalDiagnoses_I11_000691. If Subscribe keeps the order it is called in,
        /// reordering these lines changes that order for this item.
        /// </summary>
        private void I11(LORLANIX.ClassInterfaces.IEdits parent)
        {
            Subscribe(parent, "I11_001181", (edits) => edits.OtherMedicalDiagnoses_I11_001181);
            // The BB1 segment appears in both the key and the member name, so here the key carries
            // the whole name suffix rather than only the item and the number.
            Subscribe(parent, "I11_BB1_001221", (edits) => edits.OtherMedicalDiagnoses_I11_BB1_001221);
            Subscribe(parent, "I11_001471", (edits) => edits.OtherMedicalDiagnoses_I11_001471);
            Subscribe(parent, "I11_000691", (edits) => edits.MedicalDiagnoses_I11_000691);
        }

        private void SignOffI(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }

        private void SignDateI(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }

        private void SignCoderI(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }

        /// <summary>
        /// Each J1 item, J1a through J1p, registers the J2_000741 key rather than a key of its own.
        /// Together with J2 that is seventeen methods handing Subscribe the same key and selector,
        /// so a change to this pair has to be made in all seventeen places to stay consistent.
        /// </summary>
        private void J1a(LORLANIX.ClassInterfaces.IEdits parent)
        {
            // The lambda works on its own edits parameter and does not capture parent, so it
            // reaches parent only if Subscribe passes that same object back in when the delegate
            // is invoked.
            Subscribe(parent, "J2_000741", (edits) => edits.IntenseFear_J2_000741);
        }

        private void J1b(LORLANIX.ClassInterfaces.IEdits parent)
        {
            Subscribe(parent, "J2_000741", (edits) => edits.IntenseFear_J2_000741);
        }

        private void J1c(LORLANIX.ClassInterfaces.IEdits parent)
        {
            Subscribe(parent, "J2_000741", (edits) => edits.IntenseFear_J2_000741);
        }

        private void J1d(LORLANIX.ClassInterfaces.IEdits parent)
        {
            Subscribe(parent, "J2_000741", (edits) => edits.IntenseFear_J2_000741);
        }

        private void J1e(LORLANIX.ClassInterfaces.IEdits parent)
        {
            Subscribe(parent, "J2_000741", (edits) => edits.IntenseFear_J2_000741);
        }

        private void J1f(LORLANIX.ClassInterfaces.IEdits parent)
        {
            Subscribe(parent, "J2_000741", (edits) => edits.IntenseFear_J2_000741);
        }

        private void J1g(LORLANIX.ClassInterfaces.IEdits parent)
        {
            Subscribe(parent, "J2_000741", (edits) => edits.IntenseFear_J2_000741);
        }

        private void J1h(LORLANIX.ClassInterfaces.IEdits parent)
        {
            Subscribe(parent, "J2_000741", (edits) => edits.IntenseFear_J2_000741);
        }

        private void J1i(LORLANIX.ClassInterfaces.IEdits parent)
        {
            Subscribe(parent, "J2_000741", (edits) => edits.IntenseFear_J2_000741);
        }

        private void J1j(LORLANIX.ClassInterfaces.IEdits parent)
        {
            Subscribe(parent, "J2_000741", (edits) => edits.IntenseFear_J2_000741);
        }

        private void J1k(LORLANIX.ClassInterfaces.IEdits parent)
        {
            Subscribe(parent, "J2_000741", (edits) => edits.IntenseFear_J2_000741);
        }

        private void J1l(LORLANIX.ClassInterfaces.IEdits parent)
        {
            Subscribe(parent, "J2_000741", (edits) => edits.IntenseFear_J2_000741);
        }

        private void J1m(LORLANIX.ClassInterfaces.IEdits parent)
        {
            Subscribe(parent, "J2_000741", (edits) => edits.IntenseFear_J2_000741);
        }

        private void J1n(LORLANIX.ClassInterfaces.IEdits parent)
        {
            Subscribe(parent, "J2_000741", (edits) => edits.IntenseFear_J2_000741);
        }

        private void J1o(LORLANIX.ClassInterfaces.IEdits parent)
        {
            Subscribe(parent, "J2_000741", (edits) => edits.IntenseFear_J2_000741);
        }

        private void J1p(LORLANIX.ClassInterfaces.IEdits parent)
        {
            Subscribe(parent, "J2_000741", (edits) => edits.IntenseFear_J2_000741);
        }

        /// <summary>
        /// J2 registers the same single pair as every J1 method above; this is the only J method
        /// whose own name matches the key it uses.
        /// </summary>
        private void J2(LORLANIX.ClassInterfaces.IEdits parent)
        {
            Subscribe(parent, "J2_000741", (edits) => edits.IntenseFear_J2_000741);
        }

        /// <summary>
        /// J3a and J3b, like section K, every L item from L1a to L5, and all of sections M and O,
        /// have empty bodies.
        /// </summary>
        private void J3a(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }

        private void J3b(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }

        private void SignOffJ(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }

        private void SignDateJ(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }

        private void SignCoderJ(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }

        private void K1(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }

        private void K2(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }

        private void K3(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }

        private void K4(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }

        private void K5(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }

        private void K6(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }

        private void SignOffK(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }

        private void SignDateK(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }

        private void SignCoderK(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }

        private void L1a(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }

        private void L1b(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }

        private void L1c(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }

        private void L1d(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }

        private void L1e(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }

        private void L1f(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }

        private void L1g(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }

        private void L1h(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }

        private void L2a(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }

        private void L2b(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }

        private void L2c(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }

        private void L2d(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }

        private void L3a(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }

        private void L3b(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }

        private void L3c(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }

        private void L3d(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }

        private void L4a(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }

        private void L4b(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }

        private void L4c(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }

        private void L4d(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }

        private void L4e(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }

        private void L4f(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }

        private void L4g(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }

        private void L4h(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }

        private void L4i(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }

        private void L4j(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }

        private void L4k(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }

        private void L4l(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }

        private void L5(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }

        /// <summary>
        /// L6 registers the X6_001660 key rather than an L6 key, selecting the ECT count member. X6
        /// directly below registers the identical pair, so both items end up with the same key and
        /// selector.
        /// </summary>
        private void L6(LORLANIX.ClassInterfaces.IEdits parent)
        {
            Subscribe(parent, "X6_001660", (edits) => edits.NumECTSinceLastAssessment_X6_001660);
        }

        /// <summary>
        /// Although named for X6, this method sits among the L methods and repeats L6 exactly;
        /// calling both gives Subscribe the X6_001660 key twice.
        /// </summary>
        private void X6(LORLANIX.ClassInterfaces.IEdits parent)
        {
            Subscribe(parent, "X6_001660", (edits) => edits.NumECTSinceLastAssessment_X6_001660);
        }

        private void SignOffL(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }

        private void SignDateL(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }

        private void SignCoderL(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }

        private void M1a(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }

        private void M1b(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }

        private void M1c(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }

        private void M1d(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }

        private void M1e(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }

        private void M1f(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }

        private void M2a(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }

        private void M2b(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }

        private void M2c(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }

        private void M2d(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }

        private void M3(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }

        private void M4a(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }

        private void M4b(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }

        private void SignOffM(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }

        private void SignDateM(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }

        private void SignCoderM(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }

        /// <summary>
        /// N1a and N1b each register exactly one key, height and weight respectively, and each key
        /// matches the suffix of the member it selects; every other method in section N is empty.
        /// </summary>
        private void N1a(LORLANIX.ClassInterfaces.IEdits parent)
        {
            Subscribe(parent, "N1a_000750", (edits) => edits.Height_N1a_000750);
        }

        private void N1b(LORLANIX.ClassInterfaces.IEdits parent)
        {
            Subscribe(parent, "N1b_000760", (edits) => edits.Weight_N1b_000760);
        }

        private void N2a(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }

        private void N2b(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }

        private void N2c(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }

        private void N2d(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }

        private void N3a(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }

        private void N3b(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }

        private void N3c(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }

        private void N4(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }

        private void SignOffN(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }

        private void SignDateN(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }

        private void SignCoderN(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }

        private void O1(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }

        private void O2a(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }

        private void O2b(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }

        private void O2c(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }

        private void O2d(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }

        private void O2e(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }

        private void O2f(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }

        private void O2g(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }

        private void O3(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }

        private void O4a(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }

        private void O4b(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }

        private void O4c(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }

        private void O4d(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }

        private void O5(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }

        private void O6a(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }

        private void O6b(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }

        private void O6c(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }

        private void SignOffO(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }

        private void SignDateO(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }

        private void SignCoderO(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }

        private void P1a(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }

        private void P1b(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }

        private void P1c(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }

        private void P1d(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }

        private void P2a(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }

        private void P2b(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }

        private void P3(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }

        private void P4(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }

        /// <summary>
        /// Registers six keys for this item: its own P5_000771, plus keys carrying X140, X90 and
        /// X141 in their names. X140_000901 and X140_002550 are also registered by X140 below, so
        /// running both methods passes those two keys to Subscribe twice.
        /// </summary>
        private void P5(LORLANIX.ClassInterfaces.IEdits parent)
        {
            Subscribe(parent, "X140_000901", (edits) => edits.DischToFacility_X140_000901);
            // The only key in this method that carries P5 itself; the other five point at members
            // named for X140, X90 and X141.
            Subscribe(parent, "P5_000771", (edits) => edits.DischTo_P5_000771);
            Subscribe(parent, "X90_001810", (edits) => edits.DischReason_X90_001810);
            Subscribe(parent, "X140_002550", (edits) => edits.DischToFacilityNum_X140_002550);
            // Here the key ends in 003140 while the selected member ends in 20760, and the next
            // call likewise pairs 003150 with 20770. Searching the edits type for the key's number
            // will not find these members; look them up by the member names written in the
            // lambdas.
            Subscribe(parent, "X141_003140", (edits) => edits.DischargeHomeCareServices_X141_20760);
            Subscribe(parent, "X141_003150", (edits) => edits.DischargeHomeCareServices_X141_20770);
        }

        /// <summary>
        /// Registers three keys. FacilityX140 does not follow the item and number pattern of the
        /// other keys and selects InvalidProvinceTerritory_FacilityX140, whose name ends in the
        /// same text. The other two keys are the ones P5 also registers.
        /// </summary>
        private void X140(LORLANIX.ClassInterfaces.IEdits parent)
        {
            Subscribe(parent, "X140_000901", (edits) => edits.DischToFacility_X140_000901);
            Subscribe(parent, "FacilityX140", (edits) => edits.InvalidProvinceTerritory_FacilityX140);
            Subscribe(parent, "X140_002550", (edits) => edits.DischToFacilityNum_X140_002550);
        }

        /// <summary>
        /// Section P's sign-off methods register nothing, like every other SignOff, SignDate and
        /// SignCoder method here.
        /// </summary>
        private void SignOffP(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }

        private void SignDateP(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }

        private void SignCoderP(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }

        #endregion I through X

        /// <summary>
        /// Q1a through Q1f all follow one shape: three keys built from the method's own item name
        /// with 002800, 002810 and 002820, each selecting the member whose name ends the same way,
        /// then three shared keys that all six methods register identically. Running all six passes
        /// each shared key to Subscribe six times.
        /// </summary>
        private void Q1a(LORLANIX.ClassInterfaces.IEdits parent)
        {
            Subscribe(parent, "Q1a_002800", (edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1a_002800);
            Subscribe(parent, "Q1a_002810", (edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1a_002810);
            Subscribe(parent, "Q1a_002820", (edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1a_002820);
            // From this call on, the keys no longer carry this method's letter. These three lines
            // appear unchanged in Q1b to Q1f, so editing one of them means editing all six copies.
            Subscribe(parent, "Q1v_002830", (edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1v_002830);
            Subscribe(parent, "Q1x_002840", (edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1x_002840);
            // The key keeps the Q1a prefix in every Q method, including Q1b to Q1f, because it is
            // one shared key and selector rather than one per item.
            Subscribe(parent, "Q1a_Q1v_002870", (edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1a_Q1v_002870);
        }

        /// <summary>
        /// Same pattern as Q1a with b keys in the first three calls; the last three calls are the
        /// shared ones.
        /// </summary>
        private void Q1b(LORLANIX.ClassInterfaces.IEdits parent)
        {
            // The b in the key and in the member name must match; a key with one letter selecting
            // a member with another would break the pattern these methods otherwise keep.
            Subscribe(parent, "Q1b_002800", (edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1b_002800);
            Subscribe(parent, "Q1b_002810", (edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1b_002810);
            Subscribe(parent, "Q1b_002820", (edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1b_002820);
            Subscribe(parent, "Q1v_002830", (edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1v_002830);
            Subscribe(parent, "Q1x_002840", (edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1x_002840);
            Subscribe(parent, "Q1a_Q1v_002870", (edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1a_Q1v_002870);
        }

        /// <summary>
        /// Same pattern with c keys; only the first three calls differ from Q1a.
        /// </summary>
        private void Q1c(LORLANIX.ClassInterfaces.IEdits parent)
        {
            Subscribe(parent, "Q1c_002800", (edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1c_002800);
            Subscribe(parent, "Q1c_002810", (edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1c_002810);
            Subscribe(parent, "Q1c_002820", (edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1c_002820);
            Subscribe(parent, "Q1v_002830", (edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1v_002830);
            Subscribe(parent, "Q1x_002840", (edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1x_002840);
            Subscribe(parent, "Q1a_Q1v_002870", (edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1a_Q1v_002870);
        }

        /// <summary>
        /// Same pattern with d keys; the three shared registrations follow.
        /// </summary>
        private void Q1d(LORLANIX.ClassInterfaces.IEdits parent)
        {
            Subscribe(parent, "Q1d_002800", (edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1d_002800);
            Subscribe(parent, "Q1d_002810", (edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1d_002810);
            Subscribe(parent, "Q1d_002820", (edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1d_002820);
            Subscribe(parent, "Q1v_002830", (edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1v_002830);
            Subscribe(parent, "Q1x_002840", (edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1x_002840);
            Subscribe(parent, "Q1a_Q1v_002870", (edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1a_Q1v_002870);
        }

        /// <summary>
        /// Same pattern with e keys; the three shared registrations follow.
        /// </summary>
        private void Q1e(LORLANIX.ClassInterfaces.IEdits parent)
        {
            Subscribe(parent, "Q1e_002800", (edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1e_002800);
            Subscribe(parent, "Q1e_002810", (edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1e_002810);
            Subscribe(parent, "Q1e_002820", (edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1e_002820);
            Subscribe(parent, "Q1v_002830", (edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1v_002830);
            Subscribe(parent, "Q1x_002840", (edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1x_002840);
            Subscribe(parent, "Q1a_Q1v_002870", (edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1a_Q1v_002870);
        }

        /// <summary>
        /// Last of the six Q methods, using f keys. It repeats the three shared registrations, so
        /// if a new Q item is added it needs its own three calls plus the same three shared ones to
        /// match this group.
        /// </summary>
        private void Q1f(LORLANIX.ClassInterfaces.IEdits parent)
        {
            Subscribe(parent, "Q1f_002800", (edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1f_002800);
            Subscribe(parent, "Q1f_002810", (edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1f_002810);
            Subscribe(parent, "Q1f_002820", (edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1f_002820);
            // The final three calls here match those in every other Q method.
            Subscribe(parent, "Q1v_002830", (edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1v_002830);
            Subscribe(parent, "Q1x_002840", (edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1x_002840);
            Subscribe(parent, "Q1a_Q1v_002870", (edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1a_Q1v_002870);
        }
    }
}
