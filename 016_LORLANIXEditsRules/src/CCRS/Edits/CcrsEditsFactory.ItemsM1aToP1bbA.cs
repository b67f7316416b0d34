/*
 * Registers checks for items M1a to P1bbA. Each private method is named after an item and takes
 * the parent IEdits. It makes zero or more Subscribe calls, and each call passes parent, a string
 * key, a lambda that picks one member from edits, and false. In every call here the key repeats
 * the tail of the selected member's name, so a key and its selector have to be changed together.
 * Many keys are listed by several methods, which lets one check be reached from more than one
 * item, while methods with empty bodies make no call at all.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules.CCRS.Edits
{
    /// <summary>
    /// Class to hold EditFactory methods
    /// </summary>
    public partial class CcrsEditsFactory : IEditsFactory
    {
        /// <summary>
        /// Lists four keys: the item's own stage check, both M2 stage checks and the shared
        /// M5a_M5c_C1268. M1b, M1c and M1d keep this same shape with their own first key, so a key
        /// meant for all four has to be added to each of them.
        /// </summary>
        private void M1a(IEdits parent)
        {
            Subscribe(parent, "M1a_C1152", edits => edits.StageOneUlcer_M1a_C1152, false);
            // M2a_C1156 and M2b_C1157 appear in every M1 method. Each also appears in its own M2
            // method, which lists the four M1 keys in return.
            Subscribe(parent, "M2a_C1156", edits => edits.StageOfPresureUlcer_M2a_C1156, false);
            Subscribe(parent, "M2b_C1157", edits => edits.StageOfStasisUlcer_M2b_C1157, false);
            // M5a_M5c_C1268 is listed by seven methods in all: the four M1 methods plus M5a, M5b
            // and M5c.
            Subscribe(parent, "M5a_M5c_C1268", edits => edits.PressureRelieving_M5a_M5c_C1268, false);
        }
        /// <summary>
        /// Differs from M1a only in its first key, M1b_C1153. The M2 and M5 keys after it are the
        /// same three.
        /// </summary>
        private void M1b(IEdits parent)
        {
            Subscribe(parent, "M1b_C1153", edits => edits.StageTwoUlcer_M1b_C1153, false);
            Subscribe(parent, "M2a_C1156", edits => edits.StageOfPresureUlcer_M2a_C1156, false);
            Subscribe(parent, "M2b_C1157", edits => edits.StageOfStasisUlcer_M2b_C1157, false);
            Subscribe(parent, "M5a_M5c_C1268", edits => edits.PressureRelieving_M5a_M5c_C1268, false);
        }
        /// <summary>
        /// Takes the M1a shape with its own C1154 key and adds a fifth call for M5e_C1161. M1d is
        /// built the same way.
        /// </summary>
        private void M1c(IEdits parent)
        {
            Subscribe(parent, "M1c_C1154", edits => edits.StageThreeUlcer_M1c_C1154, false);
            Subscribe(parent, "M2a_C1156", edits => edits.StageOfPresureUlcer_M2a_C1156, false);
            Subscribe(parent, "M2b_C1157", edits => edits.StageOfStasisUlcer_M2b_C1157, false);
            Subscribe(parent, "M5a_M5c_C1268", edits => edits.PressureRelieving_M5a_M5c_C1268, false);
            // M5e_C1161 is listed for M1c and M1d but not for M1a or M1b. M5e lists it too, so
            // this check is reached from three items.
            Subscribe(parent, "M5e_C1161", edits => edits.UlcerCare_M5e_C1161, false);
        }
        private void M1d(IEdits parent)
        {
            Subscribe(parent, "M1d_C1155", edits => edits.StageFourUlcer_M1d_C1155, false);
            Subscribe(parent, "M2a_C1156", edits => edits.StageOfPresureUlcer_M2a_C1156, false);
            Subscribe(parent, "M2b_C1157", edits => edits.StageOfStasisUlcer_M2b_C1157, false);
            Subscribe(parent, "M5a_M5c_C1268", edits => edits.PressureRelieving_M5a_M5c_C1268, false);
            Subscribe(parent, "M5e_C1161", edits => edits.UlcerCare_M5e_C1161, false);
        }
        /// <summary>
        /// Lists all four M1 stage keys and then its own M2a_C1156, mirroring M1a to M1d, each of
        /// which lists M2a_C1156. Adding a key on one side of this pairing does not add it on the
        /// other, so both sides must be edited together.
        /// </summary>
        private void M2a(IEdits parent)
        {
            Subscribe(parent, "M1a_C1152", edits => edits.StageOneUlcer_M1a_C1152, false);
            Subscribe(parent, "M1b_C1153", edits => edits.StageTwoUlcer_M1b_C1153, false);
            Subscribe(parent, "M1c_C1154", edits => edits.StageThreeUlcer_M1c_C1154, false);
            Subscribe(parent, "M1d_C1155", edits => edits.StageFourUlcer_M1d_C1155, false);
            Subscribe(parent, "M2a_C1156", edits => edits.StageOfPresureUlcer_M2a_C1156, false);
        }
        /// <summary>
        /// Same four M1 keys as M2a, but ending with M2b_C1157 instead of M2a_C1156.
        /// </summary>
        private void M2b(IEdits parent)
        {
            Subscribe(parent, "M1a_C1152", edits => edits.StageOneUlcer_M1a_C1152, false);
            Subscribe(parent, "M1b_C1153", edits => edits.StageTwoUlcer_M1b_C1153, false);
            Subscribe(parent, "M1c_C1154", edits => edits.StageThreeUlcer_M1c_C1154, false);
            Subscribe(parent, "M1d_C1155", edits => edits.StageFourUlcer_M1d_C1155, false);
            Subscribe(parent, "M2b_C1157", edits => edits.StageOfStasisUlcer_M2b_C1157, false);
        }

        /// <summary>
        /// Empty body, so calling it makes no Subscribe call on parent. The M4 methods, M5All, M5d,
        /// M5f to M5i, and the M6 and N1 methods below are empty in the same way.
        /// </summary>
        private void M3(IEdits parent)
        {
        }

        private void M4All(IEdits parent)
        {
        }
        private void M4a(IEdits parent)
        {
        }
        private void M4b(IEdits parent)
        {
        }

        private void M4c(IEdits parent)
        {
        }

        private void M4d(IEdits parent)
        {
        }

        private void M4e(IEdits parent)
        {
        }

        private void M4f(IEdits parent)
        {
        }

        private void M4g(IEdits parent)
        {
        }

        private void M5All(IEdits parent)
        {
        }

        /// <summary>
        /// M5a and M5b give the same two keys. M5a_M5b_C1396 is listed only by these two, while
        /// M5a_M5c_C1268 is shared with M5c and the M1 methods.
        /// </summary>
        private void M5a(IEdits parent)
        {
            Subscribe(parent, "M5a_M5c_C1268", edits => edits.PressureRelieving_M5a_M5c_C1268, false);
            Subscribe(parent, "M5a_M5b_C1396", edits => edits.PressureRelievingDevices_M5a_M5b_C1396, false);
        }

        /// <summary>
        /// M5b is not named in the key M5a_M5c_C1268, yet it lists it, giving exactly the same list
        /// as M5a.
        /// </summary>
        private void M5b(IEdits parent)
        {
            Subscribe(parent, "M5a_M5c_C1268", edits => edits.PressureRelieving_M5a_M5c_C1268, false);
            Subscribe(parent, "M5a_M5b_C1396", edits => edits.PressureRelievingDevices_M5a_M5b_C1396, false);
        }

        private void M5c(IEdits parent)
        {
            // Unlike M5a and M5b, it lists only M5a_M5c_C1268 and does not list M5a_M5b_C1396.
            Subscribe(parent, "M5a_M5c_C1268", edits => edits.PressureRelieving_M5a_M5c_C1268, false);
        }

        private void M5d(IEdits parent)
        {
        }

        private void M5e(IEdits parent)
        {
            // The same M5e_C1161 key that M1c and M1d list, with the same selector.
            Subscribe(parent, "M5e_C1161", edits => edits.UlcerCare_M5e_C1161, false);
        }

        private void M5f(IEdits parent)
        {
        }

        private void M5g(IEdits parent)
        {
        }

        private void M5h(IEdits parent)
        {
        }

        private void M5i(IEdits parent)
        {
        }

        private void M6All(IEdits parent)
        {
        }

        private void M6a(IEdits parent)
        {
        }

        private void M6b(IEdits parent)
        {
        }

        private void M6c(IEdits parent)
        {
        }

        private void M6d(IEdits parent)
        {
        }

        private void M6e(IEdits parent)
        {
        }

        private void M6f(IEdits parent)
        {
        }

        private void N1All(IEdits parent)
        {
        }

        private void N1a(IEdits parent)
        {
        }

        private void N1b(IEdits parent)
        {
        }

        private void N1c(IEdits parent)
        {
        }


        /// <summary>
        /// Subscribes the pair A0050 and C1406. N3All to N4m repeat exactly this pair, so a change
        /// to either key or selector has to be repeated in every one of those methods.
        /// </summary>
        private void N2(IEdits parent)
        {
            Subscribe(parent, "A0050", edits => edits.ResidentIsNotComatose_A0050, false);
            Subscribe(parent, "C1406", edits => edits.ResidentIsComatose_C1406, false);
        }

        /// <summary>
        /// N3All and N4All are the only All methods here with any calls. Each lists the same pair
        /// as its lettered items, while M4All, M5All, M6All, N1All and P1aAll are empty.
        /// </summary>
        private void N3All(IEdits parent)
        {
            Subscribe(parent, "A0050", edits => edits.ResidentIsNotComatose_A0050, false);
            Subscribe(parent, "C1406", edits => edits.ResidentIsComatose_C1406, false);
        }

        private void N3a(IEdits parent)
        {
            Subscribe(parent, "A0050", edits => edits.ResidentIsNotComatose_A0050, false);
            Subscribe(parent, "C1406", edits => edits.ResidentIsComatose_C1406, false);
        }

        private void N3b(IEdits parent)
        {
            Subscribe(parent, "A0050", edits => edits.ResidentIsNotComatose_A0050, false);
            Subscribe(parent, "C1406", edits => edits.ResidentIsComatose_C1406, false);
        }

        private void N3c(IEdits parent)
        {
            Subscribe(parent, "A0050", edits => edits.ResidentIsNotComatose_A0050, false);
            Subscribe(parent, "C1406", edits => edits.ResidentIsComatose_C1406, false);
        }

        private void N3d(IEdits parent)
        {
            Subscribe(parent, "A0050", edits => edits.ResidentIsNotComatose_A0050, false);
            Subscribe(parent, "C1406", edits => edits.ResidentIsComatose_C1406, false);
        }

        /// <summary>
        /// Same A0050 and C1406 pair as N4a to N4m, in the same order.
        /// </summary>
        private void N4All(IEdits parent)
        {
            Subscribe(parent, "A0050", edits => edits.ResidentIsNotComatose_A0050, false);
            Subscribe(parent, "C1406", edits => edits.ResidentIsComatose_C1406, false);
        }

        private void N4a(IEdits parent)
        {
            Subscribe(parent, "A0050", edits => edits.ResidentIsNotComatose_A0050, false);
            Subscribe(parent, "C1406", edits => edits.ResidentIsComatose_C1406, false);
        }

        private void N4b(IEdits parent)
        {
            Subscribe(parent, "A0050", edits => edits.ResidentIsNotComatose_A0050, false);
            Subscribe(parent, "C1406", edits => edits.ResidentIsComatose_C1406, false);
        }

        private void N4c(IEdits parent)
        {
            Subscribe(parent, "A0050", edits => edits.ResidentIsNotComatose_A0050, false);
            Subscribe(parent, "C1406", edits => edits.ResidentIsComatose_C1406, false);
        }

        private void N4d(IEdits parent)
        {
            Subscribe(parent, "A0050", edits => edits.ResidentIsNotComatose_A0050, false);
            Subscribe(parent, "C1406", edits => edits.ResidentIsComatose_C1406, false);
        }

        private void N4e(IEdits parent)
        {
            Subscribe(parent, "A0050", edits => edits.ResidentIsNotComatose_A0050, false);
            Subscribe(parent, "C1406", edits => edits.ResidentIsComatose_C1406, false);
        }

        private void N4f(IEdits parent)
        {
            Subscribe(parent, "A0050", edits => edits.ResidentIsNotComatose_A0050, false);
            Subscribe(parent, "C1406", edits => edits.ResidentIsComatose_C1406, false);
        }

        private void N4g(IEdits parent)
        {
            Subscribe(parent, "A0050", edits => edits.ResidentIsNotComatose_A0050, false);
            Subscribe(parent, "C1406", edits => edits.ResidentIsComatose_C1406, false);
        }

        private void N4h(IEdits parent)
        {
            Subscribe(parent, "A0050", edits => edits.ResidentIsNotComatose_A0050, false);
            Subscribe(parent, "C1406", edits => edits.ResidentIsComatose_C1406, false);
        }

        private void N4i(IEdits parent)
        {
            Subscribe(parent, "A0050", edits => edits.ResidentIsNotComatose_A0050, false);
            Subscribe(parent, "C1406", edits => edits.ResidentIsComatose_C1406, false);
        }

        private void N4j(IEdits parent)
        {
            Subscribe(parent, "A0050", edits => edits.ResidentIsNotComatose_A0050, false);
            Subscribe(parent, "C1406", edits => edits.ResidentIsComatose_C1406, false);
        }

        private void N4k(IEdits parent)
        {
            Subscribe(parent, "A0050", edits => edits.ResidentIsNotComatose_A0050, false);
            Subscribe(parent, "C1406", edits => edits.ResidentIsComatose_C1406, false);
        }

        private void N4l(IEdits parent)
        {
            Subscribe(parent, "A0050", edits => edits.ResidentIsNotComatose_A0050, false);
            Subscribe(parent, "C1406", edits => edits.ResidentIsComatose_C1406, false);
        }

        private void N4m(IEdits parent)
        {
            Subscribe(parent, "A0050", edits => edits.ResidentIsNotComatose_A0050, false);
            Subscribe(parent, "C1406", edits => edits.ResidentIsComatose_C1406, false);
        }

        /// <summary>
        /// Takes A0050 alone, without C1406, unlike N2 to N4m. N5b is the same.
        /// </summary>
        private void N5a(IEdits parent)
        {
            Subscribe(parent, "A0050", edits => edits.ResidentIsNotComatose_A0050, false);
        }

        private void N5b(IEdits parent)
        {
            Subscribe(parent, "A0050", edits => edits.ResidentIsNotComatose_A0050, false);
        }

        /// <summary>
        /// Lists the C116x key of O3 and of each of O4a to O4f, seven calls in all. These are the
        /// keys those methods give as their second entry. None of their C1010 to C1016 keys appear
        /// here, and no key is named for O1 itself.
        /// </summary>
        private void O1(IEdits parent)
        {
            Subscribe(parent, "O3_C1162", edits => edits.Injections_O3_C1162, false);
            Subscribe(parent, "O4a_C1163", edits => edits.DaysReceivedAntipsychotic_O4a_C1163, false);
            Subscribe(parent, "O4b_C1164", edits => edits.DaysReceivedAntianxiety_O4b_C1164, false);
            Subscribe(parent, "O4c_C1165", edits => edits.DaysReceivedAntidepressant_O4c_C1165, false);
            Subscribe(parent, "O4d_C1166", edits => edits.DaysReceivedHypnotic_O4d_C1166, false);
            Subscribe(parent, "O4e_C1167", edits => edits.DaysReceivedDiuretic_O4e_C1167, false);
            Subscribe(parent, "O4f_C1168", edits => edits.DaysReceivedAnalgesic_O4f_C1168, false);
        }

        /// <summary>
        /// The only key here whose text starts with O2. No other method lists it.
        /// </summary>
        private void O2(IEdits parent)
        {
            Subscribe(parent, "O2_C1191", edits => edits.NewMedications_O2_C1191, false);
        }

        /// <summary>
        /// Pairs C1010, listed only here, with C1162, which O1 also lists. O4a to O4f follow this
        /// two-key shape, pairing C1011 to C1016 with C1163 to C1168 in order; for example O4c
        /// lists C1013 and C1165.
        /// </summary>
        private void O3(IEdits parent)
        {
            Subscribe(parent, "O3_C1010", edits => edits.Injections_O3_C1010, false);
            Subscribe(parent, "O3_C1162", edits => edits.Injections_O3_C1162, false);
        }

        private void O4a(IEdits parent)
        {
            // The first key is listed only by O4a. The second is shared with O1, so it is reached
            // from both items.
            Subscribe(parent, "O4a_C1011", edits => edits.DaysReceivedAntipsychotic_O4a_C1011, false);
            Subscribe(parent, "O4a_C1163", edits => edits.DaysReceivedAntipsychotic_O4a_C1163, false);
        }

        private void O4b(IEdits parent)
        {
            Subscribe(parent, "O4b_C1012", edits => edits.DaysReceivedAntianxiety_O4b_C1012, false);
            Subscribe(parent, "O4b_C1164", edits => edits.DaysReceivedAntianxiety_O4b_C1164, false);
        }

        private void O4c(IEdits parent)
        {
            Subscribe(parent, "O4c_C1013", edits => edits.DaysReceivedAntidepressant_O4c_C1013, false);
            Subscribe(parent, "O4c_C1165", edits => edits.DaysReceivedAntidepressant_O4c_C1165, false);
        }

        private void O4d(IEdits parent)
        {
            Subscribe(parent, "O4d_C1014", edits => edits.DaysReceivedHypnotic_O4d_C1014, false);
            Subscribe(parent, "O4d_C1166", edits => edits.DaysReceivedHypnotic_O4d_C1166, false);
        }

        private void O4e(IEdits parent)
        {
            Subscribe(parent, "O4e_C1015", edits => edits.DaysReceivedDiuretic_O4e_C1015, false);
            Subscribe(parent, "O4e_C1167", edits => edits.DaysReceivedDiuretic_O4e_C1167, false);
        }

        private void O4f(IEdits parent)
        {
            Subscribe(parent, "O4f_C1016", edits => edits.DaysReceivedAnalgesic_O4f_C1016, false);
            Subscribe(parent, "O4f_C1168", edits => edits.DaysReceivedAnalgesic_O4f_C1168, false);
        }

        /// <summary>
        /// Empty, like every lettered P1a method except P1aa, P1ab and P1ah.
        /// </summary>
        private void P1aAll(IEdits parent)
        {
        }
        /// <summary>
        /// Each of P1aa, P1ab and P1ah makes one call with a key named after its own item. No other
        /// method lists any of the three.
        /// </summary>
        private void P1aa(IEdits parent)
        {
            Subscribe(parent, "P1aa_C1392", edits => edits.Chemotherapy_P1aa_C1392, false);
        }
        private void P1ab(IEdits parent)
        {
            Subscribe(parent, "P1ab_C1393", edits => edits.RenalDialysis_P1ab_C1393, false);
        }
        private void P1ac(IEdits parent)
        {
        }

        private void P1ad(IEdits parent)
        {
        }

        private void P1ae(IEdits parent)
        {
        }

        private void P1af(IEdits parent)
        {
        }

        private void P1ag(IEdits parent)
        {
        }

        private void P1ah(IEdits parent)
        {
            Subscribe(parent, "P1ah_C1394", edits => edits.Radiation_P1ah_C1394, false);
        }

        private void P1ai(IEdits parent)
        {
        }
        private void P1aj(IEdits parent)
        {
        }
        private void P1ak(IEdits parent)
        {
        }
        private void P1al(IEdits parent)
        {
        }

        private void P1am(IEdits parent)
        {
        }

        private void P1an(IEdits parent)
        {
        }
        private void P1ao(IEdits parent)
        {
        }
        private void P1ap(IEdits parent)
        {
        }
        private void P1aq(IEdits parent)
        {
        }
        private void P1ar(IEdits parent)
        {
        }

        /// <summary>
        /// Lists its own days key, C1017, and then the two P1baB minute keys, C1170 and C1171.
        /// P1baB lists those two as well, so they are reached from both items, while C1017 is
        /// listed only here.
        /// </summary>
        private void P1baA(IEdits parent)
        {
            // Speech
            Subscribe(parent, "P1baA_C1017", edits => edits.SpeechTherapyDays_P1baA_C1017, false);
            Subscribe(parent, "P1baB_C1170", edits => edits.SpeechTherapyMinutes_P1baB_C1170, false);
            Subscribe(parent, "P1baB_C1171", edits => edits.SpeechTherapyMinutes_P1baB_C1171, false);
        }

        /// <summary>
        /// Lists its own C1018 plus the shared C1170 and C1171. Unlike P1baA, it lists no days key.
        /// </summary>
        private void P1baB(IEdits parent)
        {
            Subscribe(parent, "P1baB_C1018", edits => edits.SpeechTherapyMinutes_P1baB_C1018, false);
            Subscribe(parent, "P1baB_C1170", edits => edits.SpeechTherapyMinutes_P1baB_C1170, false);
            Subscribe(parent, "P1baB_C1171", edits => edits.SpeechTherapyMinutes_P1baB_C1171, false);
        }

        /// <summary>
        /// Same shape as P1baA: its own days key, C1019, followed by two minute keys named for
        /// P1bbB, C1172 and C1173.
        /// </summary>
        private void P1bbA(IEdits parent)
        {
            // OT
            Subscribe(parent, "P1bbA_C1019", edits => edits.OccupationalTherapyDays_P1bbA_C1019, false);
            // These keys are named for P1bbB rather than P1bbA. In each call the key still matches
            // the tail of the selected member's name.
            Subscribe(parent, "P1bbB_C1172", edits => edits.OccupationalTherapyMinutes_P1bbB_C1172, false);
            Subscribe(parent, "P1bbB_C1173", edits => edits.OccupationalTherapyMinutes_P1bbB_C1173, false);
        }
    }
}
