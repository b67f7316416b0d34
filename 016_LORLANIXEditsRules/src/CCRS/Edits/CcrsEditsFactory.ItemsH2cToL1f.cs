/*
 * Attaches CCRS edit checks to assessment items: each private method here is named for one item
 * code, takes the IEdits parent for that item and calls Subscribe once for each check that item
 * should carry. Every Subscribe call pairs a string key with a lambda that, given a
 * CCRS_EditMethodsBase instance, returns an EditMethodDelegate bound to one check method on that
 * instance, so the instance is chosen by whoever later invokes the lambda and not here. Methods
 * with empty bodies attach nothing to their item. Several checks are subscribed from more than one
 * item, for example C1352 from J2a and from each of J3a through J3j, so a key or method change
 * must be repeated in every place it appears.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules.CCRS.Edits
{
    public partial class CcrsEditsFactory : IEditsFactory
    {
        #region Section H

        #region Section H.2

        /// <summary>
        /// H2c and H2d have empty bodies, so no checks are attached to these items from this class.
        /// </summary>
        private void H2c(IEdits parent) { }
        private void H2d(IEdits parent) { }

        #endregion

        #region Section H.3

        private void H3All(IEdits parent) { } // this is an abstract collection section and is only here to flag us to not map through it

        /// <summary>
        /// H3a attaches one check, whose key joins the item prefix and the rule code in the same
        /// form as the suffix of the bound method's name; most keys below follow this item_code
        /// pattern.
        /// </summary>
        private void H3a(IEdits parent)
        {
            // The lambda only builds a delegate bound to the edits argument and does not run the
            // check, so the check method executes only when that delegate is invoked.
            Subscribe(parent, "H3a_C1395", (CCRS_EditMethodsBase edits) => new EditMethodDelegate(edits.AnyScheduledToiletingPlan_H3a_C1395), false);
        }

        /// <summary>
        /// H3b, and later H3d through H3f, H3h and H3i, are empty, so within H.3 only H3a, H3c and
        /// H3g carry checks.
        /// </summary>
        private void H3b(IEdits parent) { }

        /// <summary>
        /// H3c attaches the single C1304 check, keyed with its own H3c prefix.
        /// </summary>
        private void H3c(IEdits parent)
        {
            Subscribe(parent, "H3c_C1304", (CCRS_EditMethodsBase edits) => new EditMethodDelegate(edits.ExternalCatheter_H3c_C1304), false);
        }

        private void H3d(IEdits parent) { }
        private void H3e(IEdits parent) { }
        private void H3f(IEdits parent) { }

        /// <summary>
        /// H3g attaches the single C1123 check under an H3g key.
        /// </summary>
        private void H3g(IEdits parent)
        {
            Subscribe(parent, "H3g_C1123", (CCRS_EditMethodsBase edits) => new EditMethodDelegate(edits.PadsOrBriefsUsed_H3g_C1123), false);
        }

        private void H3h(IEdits parent) { }
        private void H3i(IEdits parent) { }

        #endregion

        #region H.4

        /// <summary>
        /// H4 is empty and attaches no checks.
        /// </summary>
        private void H4(IEdits parent) { }
        #endregion

        #endregion

        #region Section I

        #region Section I.1

        private void I1All(IEdits parent) { } // this is an abstract collection section and is only here to flag us to not map through it
        /// <summary>
        /// I1a through I1qq, and I1ss and I1tt, have empty bodies; within I.1 only I1rr and I1uu
        /// attach anything.
        /// </summary>
        private void I1a(IEdits parent) { }
        private void I1b(IEdits parent) { }
        private void I1c(IEdits parent) { }
        private void I1d(IEdits parent) { }
        private void I1e(IEdits parent) { }
        private void I1f(IEdits parent) { }
        private void I1g(IEdits parent) { }
        private void I1h(IEdits parent) { }
        private void I1i(IEdits parent) { }
        private void I1j(IEdits parent) { }
        private void I1k(IEdits parent) { }
        private void I1l(IEdits parent) { }
        private void I1m(IEdits parent) { }
        private void I1n(IEdits parent) { }
        private void I1o(IEdits parent) { }
        private void I1p(IEdits parent) { }
        private void I1q(IEdits parent) { }
        private void I1r(IEdits parent) { }
        private void I1s(IEdits parent) { }
        private void I1t(IEdits parent) { }
        private void I1u(IEdits parent) { }
        private void I1v(IEdits parent) { }
        private void I1w(IEdits parent) { }
        private void I1x(IEdits parent) { }
        private void I1y(IEdits parent) { }
        private void I1z(IEdits parent) { }
        private void I1aa(IEdits parent) { }
        private void I1bb(IEdits parent) { }
        private void I1cc(IEdits parent) { }
        private void I1dd(IEdits parent) { }
        private void I1ee(IEdits parent) { }
        private void I1ff(IEdits parent) { }
        private void I1gg(IEdits parent) { }
        private void I1hh(IEdits parent) { }
        private void I1ii(IEdits parent) { }
        private void I1jj(IEdits parent) { }
        private void I1kk(IEdits parent) { }
        private void I1ll(IEdits parent) { }
        private void I1mm(IEdits parent) { }
        private void I1nn(IEdits parent) { }
        private void I1oo(IEdits parent) { }
        private void I1pp(IEdits parent) { }
        private void I1qq(IEdits parent) { }

        /// <summary>
        /// I1rr subscribes checks whose keys carry P1 prefixes (P1aa, P1ah) and whose method names
        /// end in the same P1 codes, so these two checks are attached to this item even though
        /// neither key names I1rr.
        /// </summary>
        private void I1rr(IEdits parent)
        {
            // The two subscriptions are independent; each builds its own delegate from the edits
            // instance handed to its lambda.
            Subscribe(parent, "P1aa_C1392", (CCRS_EditMethodsBase edits) => new EditMethodDelegate(edits.Chemotherapy_P1aa_C1392), false);
            Subscribe(parent, "P1ah_C1394", (CCRS_EditMethodsBase edits) => new EditMethodDelegate(edits.Radiation_P1ah_C1394), false);
        }

        private void I1ss(IEdits parent) { }
        private void I1tt(IEdits parent) { }

        /// <summary>
        /// I1uu follows the same pattern as I1rr, attaching one check under a P1ab key rather than
        /// an I1uu key.
        /// </summary>
        private void I1uu(IEdits parent)
        {
            Subscribe(parent, "P1ab_C1393", (CCRS_EditMethodsBase edits) => new EditMethodDelegate(edits.RenalDialysis_P1ab_C1393), false);
        }

        #endregion

        #region Section I.2

        private void I2All(IEdits parent) { } // this is an abstract collection section and is only here to flag us to not map through it
        /// <summary>
        /// I2a through I2e and I2g through I2m are empty; I2f is the only I.2 item with a check.
        /// </summary>
        private void I2a(IEdits parent) { }
        private void I2b(IEdits parent) { }
        private void I2c(IEdits parent) { }
        private void I2d(IEdits parent) { }
        private void I2e(IEdits parent) { }

        /// <summary>
        /// I2f attaches the single C1387 check under an I2f key.
        /// </summary>
        private void I2f(IEdits parent)
        {
            Subscribe(parent, "I2f_C1387", (CCRS_EditMethodsBase edits) => new EditMethodDelegate(edits.Pneumonia_I2f_C1387), false);
        }

        private void I2g(IEdits parent) { }
        private void I2h(IEdits parent) { }
        private void I2i(IEdits parent) { }
        private void I2j(IEdits parent) { }
        private void I2k(IEdits parent) { }
        private void I2l(IEdits parent) { }
        private void I2m(IEdits parent) { }

        #endregion

        #region Section I.3
        
        /// <summary>
        /// Keys in I.3 are bare rule codes with no item prefix, unlike the item_code keys used in
        /// sections H, J and K; the bound method names still carry the I3a part.
        /// </summary>
        private void I3a(IEdits parent)
        {
            Subscribe(parent, "C1305", (CCRS_EditMethodsBase edits) => new EditMethodDelegate(edits.OtherCurrentDiagnosis_I3a_C1305), false);
            Subscribe(parent, "C1306", (CCRS_EditMethodsBase edits) => new EditMethodDelegate(edits.OtherCurrentDiagnosis_I3a_C1306), false);
            Subscribe(parent, "C1305", (CCRS_EditMethodsBase edits) => new EditMethodDelegate(edits.OtherCurrentDiagnosis_I3a_C1305), false);
            Subscribe(parent, "C1307", (CCRS_EditMethodsBase edits) => new EditMethodDelegate(edits.OtherCurrentDiagnosis_I3a_C1307), false);
        }
        
        /// <summary>
        /// Each I3 item from I3b on attaches three consecutive rule codes, continuing where the
        /// previous item stopped: I3b takes C1308 to C1310, I3c C1311 to C1313, and so on up to I3f
        /// with C1320 to C1322.
        /// </summary>
        private void I3b(IEdits parent)
        {
            Subscribe(parent, "C1308", (CCRS_EditMethodsBase edits) => new EditMethodDelegate(edits.OtherCurrentDiagnosis_I3b_C1308), false);
            Subscribe(parent, "C1309", (CCRS_EditMethodsBase edits) => new EditMethodDelegate(edits.OtherCurrentDiagnosis_I3b_C1309), false);
            Subscribe(parent, "C1310", (CCRS_EditMethodsBase edits) => new EditMethodDelegate(edits.OtherCurrentDiagnosis_I3b_C1310), false);
        }
        
        /// <summary>
        /// I3c binds C1311, C1312 and C1313 to their own I3c methods.
        /// </summary>
        private void I3c(IEdits parent)
        {
            Subscribe(parent, "C1311", (CCRS_EditMethodsBase edits) => new EditMethodDelegate(edits.OtherCurrentDiagnosis_I3c_C1311), false);
            Subscribe(parent, "C1312", (CCRS_EditMethodsBase edits) => new EditMethodDelegate(edits.OtherCurrentDiagnosis_I3c_C1312), false);
            Subscribe(parent, "C1313", (CCRS_EditMethodsBase edits) => new EditMethodDelegate(edits.OtherCurrentDiagnosis_I3c_C1313), false);
        }
        
        /// <summary>
        /// I3d binds C1314 through C1316.
        /// </summary>
        private void I3d(IEdits parent)
        {
            Subscribe(parent, "C1314", (CCRS_EditMethodsBase edits) => new EditMethodDelegate(edits.OtherCurrentDiagnosis_I3d_C1314), false);
            Subscribe(parent, "C1315", (CCRS_EditMethodsBase edits) => new EditMethodDelegate(edits.OtherCurrentDiagnosis_I3d_C1315), false);
            Subscribe(parent, "C1316", (CCRS_EditMethodsBase edits) => new EditMethodDelegate(edits.OtherCurrentDiagnosis_I3d_C1316), false);
        }
        
        /// <summary>
        /// I3e binds C1317 through C1319.
        /// </summary>
        private void I3e(IEdits parent)
        {
            Subscribe(parent, "C1317", (CCRS_EditMethodsBase edits) => new EditMethodDelegate(edits.OtherCurrentDiagnosis_I3e_C1317), false);
            Subscribe(parent, "C1318", (CCRS_EditMethodsBase edits) => new EditMethodDelegate(edits.OtherCurrentDiagnosis_I3e_C1318), false);
            Subscribe(parent, "C1319", (CCRS_EditMethodsBase edits) => new EditMethodDelegate(edits.OtherCurrentDiagnosis_I3e_C1319), false);
        }
        
        /// <summary>
        /// I3f binds C1320 through C1322, the last codes in the I.3 run.
        /// </summary>
        private void I3f(IEdits parent)
        {
            Subscribe(parent, "C1320", (CCRS_EditMethodsBase edits) => new EditMethodDelegate(edits.OtherCurrentDiagnosis_I3f_C1320), false);
            Subscribe(parent, "C1321", (CCRS_EditMethodsBase edits) => new EditMethodDelegate(edits.OtherCurrentDiagnosis_I3f_C1321), false);
            Subscribe(parent, "C1322", (CCRS_EditMethodsBase edits) => new EditMethodDelegate(edits.OtherCurrentDiagnosis_I3f_C1322), false);
        }

        #endregion

        #endregion

        #region Section J

        #region Section J.1

        private void J1All(IEdits parent) { } // this is an abstract collection section and is only here to flag us to not map through it
        /// <summary>
        /// J1a and J1b are empty; in J.1 only J1c, J1h, J1j and J1o attach checks, taking the
        /// consecutive codes C1388 to C1391 in that order.
        /// </summary>
        private void J1a(IEdits parent) { }
        private void J1b(IEdits parent) { }

        /// <summary>
        /// J1c attaches C1388 under a J1c key.
        /// </summary>
        private void J1c(IEdits parent)
        {
            Subscribe(parent, "J1c_C1388", (CCRS_EditMethodsBase edits) => new EditMethodDelegate(edits.Dehydrated_J1c_C1388), false);
        }

        private void J1d(IEdits parent) { }
        private void J1e(IEdits parent) { }
        private void J1f(IEdits parent) { }
        private void J1g(IEdits parent) { }

        /// <summary>
        /// J1h attaches C1389, the next code after J1c's.
        /// </summary>
        private void J1h(IEdits parent)
        {
            Subscribe(parent, "J1h_C1389", (CCRS_EditMethodsBase edits) => new EditMethodDelegate(edits.Fever_J1h_C1389), false);
        }

        private void J1i(IEdits parent) { }

        /// <summary>
        /// J1j attaches C1390.
        /// </summary>
        private void J1j(IEdits parent)
        {
            Subscribe(parent, "J1j_C1390", (CCRS_EditMethodsBase edits) => new EditMethodDelegate(edits.InternalBleeding_J1j_C1390), false);
        }

        private void J1k(IEdits parent) { }
        private void J1l(IEdits parent) { }
        private void J1m(IEdits parent) { }
        private void J1n(IEdits parent) { }

        /// <summary>
        /// J1o attaches C1391, the last of the J.1 run.
        /// </summary>
        private void J1o(IEdits parent)
        {
            Subscribe(parent, "J1o_C1391", (CCRS_EditMethodsBase edits) => new EditMethodDelegate(edits.Vomiting_J1o_C1391), false);
        }

        #endregion

        #region Section J.3

        /// <summary>
        /// J2a subscribes thirteen checks: the two J2b pain-intensity checks and then every check
        /// that J3a through J3j subscribe, each with the same key and method as in those item
        /// methods. A change to any of these keys or methods therefore has to be made here as well
        /// as in J2b or the matching J3 method.
        /// </summary>
        private void J2a(IEdits parent)
        {
            Subscribe(parent, "J2b_C1125", (CCRS_EditMethodsBase edits) => new EditMethodDelegate(edits.PainIntensity_J2b_C1125), false);
            Subscribe(parent, "J2b_C1351", (CCRS_EditMethodsBase edits) => new EditMethodDelegate(edits.PainIntensity_J2b_C1351), false);
            Subscribe(parent, "J3a_C1127", (CCRS_EditMethodsBase edits) => new EditMethodDelegate(edits.BackPain_J3a_C1127), false);
            // C1352 is keyed with a J3j prefix but bound to a method named for both J3a and J3j;
            // the same key and method pair is subscribed from each J3 item below.
            Subscribe(parent, "J3j_C1352", (CCRS_EditMethodsBase edits) => new EditMethodDelegate(edits.BackPain_J3a_J3j_C1352), false);
            Subscribe(parent, "J3b_C1129", (CCRS_EditMethodsBase edits) => new EditMethodDelegate(edits.BonePain_J3b_C1129), false);
            Subscribe(parent, "J3c_C1131", (CCRS_EditMethodsBase edits) => new EditMethodDelegate(edits.ChestPain_J3c_C1131), false);
            Subscribe(parent, "J3d_C1133", (CCRS_EditMethodsBase edits) => new EditMethodDelegate(edits.Headache_J3d_C1133), false);
            Subscribe(parent, "J3e_C1135", (CCRS_EditMethodsBase edits) => new EditMethodDelegate(edits.HipPain_J3e_C1135), false);
            Subscribe(parent, "J3f_C1137", (CCRS_EditMethodsBase edits) => new EditMethodDelegate(edits.IncisionalPain_J3f_C1137), false);
            Subscribe(parent, "J3g_C1139", (CCRS_EditMethodsBase edits) => new EditMethodDelegate(edits.JointPain_J3g_C1139), false);
            Subscribe(parent, "J3h_C1141", (CCRS_EditMethodsBase edits) => new EditMethodDelegate(edits.SoftTissuePain_J3h_C1141), false);
            Subscribe(parent, "J3i_C1143", (CCRS_EditMethodsBase edits) => new EditMethodDelegate(edits.StomachPain_J3i_C1143), false);
            // This entry is the J3j check C1145, keyed and named with J3j, which is the item's own
            // check rather than the shared C1352 one.
            Subscribe(parent, "J3j_C1145", (CCRS_EditMethodsBase edits) => new EditMethodDelegate(edits.OtherPain_J3j_C1145), false);
        }

        /// <summary>
        /// J2b subscribes the same two pain-intensity entries, C1125 and C1351, that open J2a, with
        /// identical keys and methods.
        /// </summary>
        private void J2b(IEdits parent)
        {
            Subscribe(parent, "J2b_C1125", (CCRS_EditMethodsBase edits) => new EditMethodDelegate(edits.PainIntensity_J2b_C1125), false);
            Subscribe(parent, "J2b_C1351", (CCRS_EditMethodsBase edits) => new EditMethodDelegate(edits.PainIntensity_J2b_C1351), false);
        }

        /// <summary>
        /// J3a subscribes its own back-pain check C1127 first and then the shared C1352 entry.
        /// </summary>
        private void J3a(IEdits parent)
        {
            Subscribe(parent, "J3a_C1127", (CCRS_EditMethodsBase edits) => new EditMethodDelegate(edits.BackPain_J3a_C1127), false);
            Subscribe(parent, "J3j_C1352", (CCRS_EditMethodsBase edits) => new EditMethodDelegate(edits.BackPain_J3a_J3j_C1352), false);
        }

        /// <summary>
        /// From J3b on, each J3 item subscribes the shared C1352 entry first and its own check
        /// second, the reverse of the order used in J3a.
        /// </summary>
        private void J3b(IEdits parent)
        {
            Subscribe(parent, "J3j_C1352", (CCRS_EditMethodsBase edits) => new EditMethodDelegate(edits.BackPain_J3a_J3j_C1352), false);
            Subscribe(parent, "J3b_C1129", (CCRS_EditMethodsBase edits) => new EditMethodDelegate(edits.BonePain_J3b_C1129), false);
        }

        /// <summary>
        /// J3c pairs C1352 with its own C1131 check.
        /// </summary>
        private void J3c(IEdits parent)
        {
            Subscribe(parent, "J3j_C1352", (CCRS_EditMethodsBase edits) => new EditMethodDelegate(edits.BackPain_J3a_J3j_C1352), false);
            Subscribe(parent, "J3c_C1131", (CCRS_EditMethodsBase edits) => new EditMethodDelegate(edits.ChestPain_J3c_C1131), false);
        }

        /// <summary>
        /// J3d pairs C1352 with C1133.
        /// </summary>
        private void J3d(IEdits parent)
        {
            Subscribe(parent, "J3j_C1352", (CCRS_EditMethodsBase edits) => new EditMethodDelegate(edits.BackPain_J3a_J3j_C1352), false);
            Subscribe(parent, "J3d_C1133", (CCRS_EditMethodsBase edits) => new EditMethodDelegate(edits.Headache_J3d_C1133), false);
        }

        /// <summary>
        /// J3e pairs C1352 with C1135.
        /// </summary>
        private void J3e(IEdits parent)
        {
            Subscribe(parent, "J3j_C1352", (CCRS_EditMethodsBase edits) => new EditMethodDelegate(edits.BackPain_J3a_J3j_C1352), false);
            Subscribe(parent, "J3e_C1135", (CCRS_EditMethodsBase edits) => new EditMethodDelegate(edits.HipPain_J3e_C1135), false);
        }

        /// <summary>
        /// J3f pairs C1352 with C1137.
        /// </summary>
        private void J3f(IEdits parent)
        {
            Subscribe(parent, "J3j_C1352", (CCRS_EditMethodsBase edits) => new EditMethodDelegate(edits.BackPain_J3a_J3j_C1352), false);
            Subscribe(parent, "J3f_C1137", (CCRS_EditMethodsBase edits) => new EditMethodDelegate(edits.IncisionalPain_J3f_C1137), false);
        }

        /// <summary>
        /// J3g pairs C1352 with C1139.
        /// </summary>
        private void J3g(IEdits parent)
        {
            Subscribe(parent, "J3j_C1352", (CCRS_EditMethodsBase edits) => new EditMethodDelegate(edits.BackPain_J3a_J3j_C1352), false);
            Subscribe(parent, "J3g_C1139", (CCRS_EditMethodsBase edits) => new EditMethodDelegate(edits.JointPain_J3g_C1139), false);
        }

        /// <summary>
        /// J3h pairs C1352 with C1141.
        /// </summary>
        private void J3h(IEdits parent)
        {
            Subscribe(parent, "J3j_C1352", (CCRS_EditMethodsBase edits) => new EditMethodDelegate(edits.BackPain_J3a_J3j_C1352), false);
            Subscribe(parent, "J3h_C1141", (CCRS_EditMethodsBase edits) => new EditMethodDelegate(edits.SoftTissuePain_J3h_C1141), false);
        }

        /// <summary>
        /// J3i pairs C1352 with C1143.
        /// </summary>
        private void J3i(IEdits parent)
        {
            Subscribe(parent, "J3j_C1352", (CCRS_EditMethodsBase edits) => new EditMethodDelegate(edits.BackPain_J3a_J3j_C1352), false);
            Subscribe(parent, "J3i_C1143", (CCRS_EditMethodsBase edits) => new EditMethodDelegate(edits.StomachPain_J3i_C1143), false);
        }

        /// <summary>
        /// J3j subscribes two keys that share the J3j prefix, J3j_C1352 and J3j_C1145, bound to
        /// different methods; the rule code is what tells them apart.
        /// </summary>
        private void J3j(IEdits parent)
        {
            Subscribe(parent, "J3j_C1352", (CCRS_EditMethodsBase edits) => new EditMethodDelegate(edits.BackPain_J3a_J3j_C1352), false);
            Subscribe(parent, "J3j_C1145", (CCRS_EditMethodsBase edits) => new EditMethodDelegate(edits.OtherPain_J3j_C1145), false);
        }

        #endregion

        #region Section J.4

        private void J4All(IEdits parent) { } // this is an abstract collection section and is only here to flag us to not map through it
        /// <summary>
        /// J4a through J4d, and below them J5a through J5c, have empty bodies and attach no checks.
        /// </summary>
        private void J4a(IEdits parent) { }
        private void J4b(IEdits parent) { }
        private void J4c(IEdits parent) { }
        private void J4d(IEdits parent) { }

        #endregion

        #region Section J.5

        private void J5All(IEdits parent) { } // this is an abstract collection section and is only here to flag us to not map through it
        private void J5a(IEdits parent) { }
        private void J5b(IEdits parent) { }
        private void J5c(IEdits parent) { }

        #endregion

        #endregion

        #region Section K

        #region Section K.1

        private void K1All(IEdits parent) { } // this is an abstract collection section and is only here to flag us to not map through it
        /// <summary>
        /// K1a through K1c are empty.
        /// </summary>
        private void K1a(IEdits parent) { }
        private void K1b(IEdits parent) { }
        private void K1c(IEdits parent) { }

        #endregion

        #region Section K.2

        /// <summary>
        /// K2a attaches three height checks with consecutive codes C1004 to C1006, and K2b below
        /// continues the run with three weight checks, C1007 to C1009.
        /// </summary>
        private void K2a(IEdits parent)
        {
            Subscribe(parent, "K2a_C1004", (CCRS_EditMethodsBase edits) => new EditMethodDelegate(edits.Height_K2a_C1004), false);
            Subscribe(parent, "K2a_C1005", (CCRS_EditMethodsBase edits) => new EditMethodDelegate(edits.Height_K2a_C1005), false);
            Subscribe(parent, "K2a_C1006", (CCRS_EditMethodsBase edits) => new EditMethodDelegate(edits.Height_K2a_C1006), false);
        }

        /// <summary>
        /// K2b binds each weight code to its own K2b method, one delegate per code.
        /// </summary>
        private void K2b(IEdits parent)
        {
            Subscribe(parent, "K2b_C1007", (CCRS_EditMethodsBase edits) => new EditMethodDelegate(edits.Weight_K2b_C1007), false);
            Subscribe(parent, "K2b_C1008", (CCRS_EditMethodsBase edits) => new EditMethodDelegate(edits.Weight_K2b_C1008), false);
            Subscribe(parent, "K2b_C1009", (CCRS_EditMethodsBase edits) => new EditMethodDelegate(edits.Weight_K2b_C1009), false);
        }

        #endregion

        #region Section K.3

        /// <summary>
        /// K3a_FA subscribes the loss check C1189 and both joint K3a and K3b checks, C1323 and
        /// C1373, while K3a_QA subscribes only C1373, so C1323 is attached only through the two FA
        /// variants.
        /// </summary>
        private void K3a_FA(IEdits parent)
        {
            Subscribe(parent, "K3a_C1189", (CCRS_EditMethodsBase edits) => new EditMethodDelegate(edits.WeightLoss_K3a_C1189), false);
            Subscribe(parent, "K3a_K3b_C1323", (CCRS_EditMethodsBase edits) => new EditMethodDelegate(edits.WeightLossGain_K3a_K3b_C1323), false);
            Subscribe(parent, "K3a_K3b_C1373", (CCRS_EditMethodsBase edits) => new EditMethodDelegate(edits.WeightLossGain_K3a_K3b_C1373), false);
        }
        
        /// <summary>
        /// K3a_QA carries the single joint check C1373, the same key and method that both FA
        /// variants also subscribe.
        /// </summary>
        private void K3a_QA(IEdits parent)
        {
            Subscribe(parent, "K3a_K3b_C1373", (CCRS_EditMethodsBase edits) => new EditMethodDelegate(edits.WeightLossGain_K3a_K3b_C1373), false);
        }

        /// <summary>
        /// K3b_FA mirrors K3a_FA with the gain check C1190 in place of C1189, listed last here
        /// where K3a_FA lists its own check first.
        /// </summary>
        private void K3b_FA(IEdits parent)
        {
            Subscribe(parent, "K3a_K3b_C1323", (CCRS_EditMethodsBase edits) => new EditMethodDelegate(edits.WeightLossGain_K3a_K3b_C1323), false);
            Subscribe(parent, "K3a_K3b_C1373", (CCRS_EditMethodsBase edits) => new EditMethodDelegate(edits.WeightLossGain_K3a_K3b_C1373), false);
            Subscribe(parent, "K3b_C1190", (CCRS_EditMethodsBase edits) => new EditMethodDelegate(edits.WeightGain_K3b_C1190), false);
        }
        
        /// <summary>
        /// K3b_QA is identical in body to K3a_QA and subscribes only C1373.
        /// </summary>
        private void K3b_QA(IEdits parent)
        {
            Subscribe(parent, "K3a_K3b_C1373", (CCRS_EditMethodsBase edits) => new EditMethodDelegate(edits.WeightLossGain_K3a_K3b_C1373), false);
        }

        #endregion

        #region Section K.4

        private void K4All(IEdits parent) { } // this is an abstract collection section and is only here to flag us to not map through it
        /// <summary>
        /// K4a through K4c are empty.
        /// </summary>
        private void K4a(IEdits parent) { }
        private void K4b(IEdits parent) { }
        private void K4c(IEdits parent) { }
        #endregion

        #region Section K.5

        private void K5All(IEdits parent) { } // this is an abstract collection section and is only here to flag us to not map through it

        /// <summary>
        /// K5a subscribes the two intake checks keyed under K6 prefixes, C1149 and C1151; K5b below
        /// has the identical body. Across K5a, K5b, K6a and K6b, C1149 is subscribed from K5a, K5b
        /// and K6a, C1151 from K5a, K5b and K6b, and C1353 only from K6a and K6b.
        /// </summary>
        private void K5a(IEdits parent)
        {
            Subscribe(parent, "K6a_C1149", (CCRS_EditMethodsBase edits) => new EditMethodDelegate(edits.ParenteralEnteralIntakeCal_K6a_C1149), false);
            Subscribe(parent, "K6b_C1151", (CCRS_EditMethodsBase edits) => new EditMethodDelegate(edits.ParenteralEnteralIntakeCal_K6b_C1151), false);
        }

        /// <summary>
        /// K5b repeats K5a's two subscriptions with the same keys and methods.
        /// </summary>
        private void K5b(IEdits parent)
        {
            Subscribe(parent, "K6a_C1149", (CCRS_EditMethodsBase edits) => new EditMethodDelegate(edits.ParenteralEnteralIntakeCal_K6a_C1149), false);
            Subscribe(parent, "K6b_C1151", (CCRS_EditMethodsBase edits) => new EditMethodDelegate(edits.ParenteralEnteralIntakeCal_K6b_C1151), false);
        }

        /// <summary>
        /// K5c through K5h are empty; in K.5 only K5a and K5b attach checks.
        /// </summary>
        private void K5c(IEdits parent) { }
        private void K5d(IEdits parent) { }
        private void K5e(IEdits parent) { }
        private void K5f(IEdits parent) { }
        private void K5g(IEdits parent) { }
        private void K5h(IEdits parent) { }

        #endregion

        #region Section K.6 

        /// <summary>
        /// K6a subscribes its own C1149 check first and then the joint K6a and K6b check C1353.
        /// </summary>
        private void K6a(IEdits parent)
        {
            Subscribe(parent, "K6a_C1149", (CCRS_EditMethodsBase edits) => new EditMethodDelegate(edits.ParenteralEnteralIntakeCal_K6a_C1149), false);
            Subscribe(parent, "K6a_K6b_C1353", (CCRS_EditMethodsBase edits) => new EditMethodDelegate(edits.ParenteralEnteralIntakeCal_K6a_K6b_C1353), false);
        }

        /// <summary>
        /// K6b subscribes the joint C1353 check first and its own C1151 check second, reversing
        /// K6a's order.
        /// </summary>
        private void K6b(IEdits parent)
        {
            Subscribe(parent, "K6a_K6b_C1353", (CCRS_EditMethodsBase edits) => new EditMethodDelegate(edits.ParenteralEnteralIntakeCal_K6a_K6b_C1353), false);
            Subscribe(parent, "K6b_C1151", (CCRS_EditMethodsBase edits) => new EditMethodDelegate(edits.ParenteralEnteralIntakeCal_K6b_C1151), false);
        }

        #endregion

        #endregion

        #region Section L

        private void L1All(IEdits parent) { } // this is an abstract collection section and is only here to flag us to not map through it
        /// <summary>
        /// L1a through L1f are empty, so no item in Section L gets a check from this class.
        /// </summary>
        private void L1a(IEdits parent) { }
        private void L1b(IEdits parent) { }
        private void L1c(IEdits parent) { }
        private void L1d(IEdits parent) { }
        private void L1e(IEdits parent) { }
        private void L1f(IEdits parent) { }
        #endregion
    }
}
