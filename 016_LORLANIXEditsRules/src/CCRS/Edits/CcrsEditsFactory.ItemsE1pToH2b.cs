/*
 * Registers keyed member selectors with an IEdits parent, one private method per item. Each method
 * takes that parent and calls Subscribe once per key, passing the parent, a string key, a lambda
 * that returns one member of its argument, and false. The methods return nothing and touch no
 * fields directly, so their only effect is the calls they make, and whatever those calls build is
 * held wherever Subscribe puts it. Because they are private, they can be called only from code
 * inside CcrsEditsFactory. Many bodies repeat one another, and a good number are empty, so calling
 * those subscribes nothing.
 */
using System.Xml.Serialization;
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules.CCRS.Edits
{
    public partial class CcrsEditsFactory : IEditsFactory
    {
        /// <summary>
        /// Subscribes four keys for parent. The first two are the A0050 and C1406 pair that every E
        /// and F method in this group starts with, and the last two are the E2_ keys. E2 holds the
        /// same four calls in the same order, so the two stay alike only if both are edited
        /// together.
        /// </summary>
        private void E1p(LORLANIX.ClassInterfaces.IEdits parent)
        {
            // The lambda captures nothing, not even parent. It reads the named member from
            // whatever object it is later invoked with, and only at that moment, so the value
            // returned is the member's value at invocation time, not any value it has now.
            Subscribe(parent,"A0050", (edits) => { return edits.ResidentIsNotComatose_A0050; }, false);
            Subscribe(parent,"C1406", (edits) => { return edits.ResidentIsComatose_C1406; }, false);
            // The E2_C1360 and E2_C1361 keys occur only in E1p and E2 within this group, so
            // removing them here and in E2 removes every subscription to them that these methods
            // make.
            Subscribe(parent,"E2_C1360", (edits) => { return edits.ResidentMood_E2_C1360; }, false);
            Subscribe(parent,"E2_C1361", (edits) => { return edits.MoodPersistence_E2_C1361; }, false);
        }

        /// <summary>
        /// Same body as E1p, key for key, including the order of the four Subscribe calls.
        /// </summary>
        private void E2(LORLANIX.ClassInterfaces.IEdits parent)
        {
            Subscribe(parent,"A0050", (edits) => { return edits.ResidentIsNotComatose_A0050; }, false);
            Subscribe(parent,"C1406", (edits) => { return edits.ResidentIsComatose_C1406; }, false);
            Subscribe(parent,"E2_C1360", (edits) => { return edits.ResidentMood_E2_C1360; }, false);
            Subscribe(parent,"E2_C1361", (edits) => { return edits.MoodPersistence_E2_C1361; }, false);
        }
        /// <summary>
        /// E3 keeps only the shared A0050 and C1406 pair. Every E4, E5, F1 and F2 method below has
        /// exactly this body as well, so changing the pair means changing each of them.
        /// </summary>
        private void E3(LORLANIX.ClassInterfaces.IEdits parent)
        {
            Subscribe(parent,"A0050", (edits) => { return edits.ResidentIsNotComatose_A0050; }, false);
            Subscribe(parent,"C1406", (edits) => { return edits.ResidentIsComatose_C1406; }, false);
        }

        /// <summary>
        /// The A and B methods of each E4 letter are identical to each other and to E3. A key added
        /// to one does not reach its partner unless it is written there too.
        /// </summary>
        private void E4aA(LORLANIX.ClassInterfaces.IEdits parent)
        {
            Subscribe(parent,"A0050", (edits) => { return edits.ResidentIsNotComatose_A0050; }, false);
            Subscribe(parent,"C1406", (edits) => { return edits.ResidentIsComatose_C1406; }, false);
        }

        private void E4aB(LORLANIX.ClassInterfaces.IEdits parent)
        {
            Subscribe(parent,"A0050", (edits) => { return edits.ResidentIsNotComatose_A0050; }, false);
            Subscribe(parent,"C1406", (edits) => { return edits.ResidentIsComatose_C1406; }, false);
        }

        /// <summary>
        /// The E4b pair repeats the same two subscriptions, and nothing distinguishes it from E4a
        /// in what parent receives.
        /// </summary>
        private void E4bA(LORLANIX.ClassInterfaces.IEdits parent)
        {
            Subscribe(parent,"A0050", (edits) => { return edits.ResidentIsNotComatose_A0050; }, false);
            Subscribe(parent,"C1406", (edits) => { return edits.ResidentIsComatose_C1406; }, false);
        }

        private void E4bB(LORLANIX.ClassInterfaces.IEdits parent)
        {
            Subscribe(parent,"A0050", (edits) => { return edits.ResidentIsNotComatose_A0050; }, false);
            Subscribe(parent,"C1406", (edits) => { return edits.ResidentIsComatose_C1406; }, false);
        }

        private void E4cA(LORLANIX.ClassInterfaces.IEdits parent)
        {
            Subscribe(parent,"A0050", (edits) => { return edits.ResidentIsNotComatose_A0050; }, false);
            Subscribe(parent,"C1406", (edits) => { return edits.ResidentIsComatose_C1406; }, false);
        }

        private void E4cB(LORLANIX.ClassInterfaces.IEdits parent)
        {
            Subscribe(parent,"A0050", (edits) => { return edits.ResidentIsNotComatose_A0050; }, false);
            Subscribe(parent,"C1406", (edits) => { return edits.ResidentIsComatose_C1406; }, false);
        }

        private void E4dA(LORLANIX.ClassInterfaces.IEdits parent)
        {
            Subscribe(parent,"A0050", (edits) => { return edits.ResidentIsNotComatose_A0050; }, false);
            Subscribe(parent,"C1406", (edits) => { return edits.ResidentIsComatose_C1406; }, false);
        }

        private void E4dB(LORLANIX.ClassInterfaces.IEdits parent)
        {
            Subscribe(parent,"A0050", (edits) => { return edits.ResidentIsNotComatose_A0050; }, false);
            Subscribe(parent,"C1406", (edits) => { return edits.ResidentIsComatose_C1406; }, false);
        }

        /// <summary>
        /// E4eA and E4eB close the E4 group with the same pair, so all ten E4 methods give parent
        /// the same two keys.
        /// </summary>
        private void E4eA(LORLANIX.ClassInterfaces.IEdits parent)
        {
            Subscribe(parent,"A0050", (edits) => { return edits.ResidentIsNotComatose_A0050; }, false);
            Subscribe(parent,"C1406", (edits) => { return edits.ResidentIsComatose_C1406; }, false);
        }


        private void E4eB(LORLANIX.ClassInterfaces.IEdits parent)
        {
            Subscribe(parent,"A0050", (edits) => { return edits.ResidentIsNotComatose_A0050; }, false);
            Subscribe(parent,"C1406", (edits) => { return edits.ResidentIsComatose_C1406; }, false);
        }
        private void E5(LORLANIX.ClassInterfaces.IEdits parent)
        {
            Subscribe(parent,"A0050", (edits) => { return edits.ResidentIsNotComatose_A0050; }, false);
            Subscribe(parent,"C1406", (edits) => { return edits.ResidentIsComatose_C1406; }, false);
        }

        /// <summary>
        /// F1All carries the same two subscriptions as F1a through F1f, not a combination of them.
        /// Calling F1All and then a lettered F1 method on one parent passes the same keys to
        /// Subscribe twice, and Subscribe decides what a repeated key does.
        /// </summary>
        private void F1All(LORLANIX.ClassInterfaces.IEdits parent)
        {
            Subscribe(parent,"A0050", (edits) => { return edits.ResidentIsNotComatose_A0050; }, false);
            Subscribe(parent,"C1406", (edits) => { return edits.ResidentIsComatose_C1406; }, false);
        }

        private void F1a(LORLANIX.ClassInterfaces.IEdits parent)
        {
            Subscribe(parent,"A0050", (edits) => { return edits.ResidentIsNotComatose_A0050; }, false);
            Subscribe(parent,"C1406", (edits) => { return edits.ResidentIsComatose_C1406; }, false);
        }

        private void F1b(LORLANIX.ClassInterfaces.IEdits parent)
        {
            Subscribe(parent,"A0050", (edits) => { return edits.ResidentIsNotComatose_A0050; }, false);
            Subscribe(parent,"C1406", (edits) => { return edits.ResidentIsComatose_C1406; }, false);
        }

        private void F1c(LORLANIX.ClassInterfaces.IEdits parent)
        {
            Subscribe(parent,"A0050", (edits) => { return edits.ResidentIsNotComatose_A0050; }, false);
            Subscribe(parent,"C1406", (edits) => { return edits.ResidentIsComatose_C1406; }, false);
        }

        private void F1d(LORLANIX.ClassInterfaces.IEdits parent)
        {
            Subscribe(parent,"A0050", (edits) => { return edits.ResidentIsNotComatose_A0050; }, false);
            Subscribe(parent,"C1406", (edits) => { return edits.ResidentIsComatose_C1406; }, false);
        }

        private void F1e(LORLANIX.ClassInterfaces.IEdits parent)
        {
            Subscribe(parent,"A0050", (edits) => { return edits.ResidentIsNotComatose_A0050; }, false);
            Subscribe(parent,"C1406", (edits) => { return edits.ResidentIsComatose_C1406; }, false);
        }

        private void F1f(LORLANIX.ClassInterfaces.IEdits parent)
        {
            Subscribe(parent,"A0050", (edits) => { return edits.ResidentIsNotComatose_A0050; }, false);
            Subscribe(parent,"C1406", (edits) => { return edits.ResidentIsComatose_C1406; }, false);
        }

        /// <summary>
        /// F2All, like F1All, matches its lettered methods F2a through F2g exactly, each
        /// subscribing only the A0050 and C1406 pair.
        /// </summary>
        private void F2All(LORLANIX.ClassInterfaces.IEdits parent)
        {
            Subscribe(parent,"A0050", (edits) => { return edits.ResidentIsNotComatose_A0050; }, false);
            Subscribe(parent,"C1406", (edits) => { return edits.ResidentIsComatose_C1406; }, false);
        }

        private void F2a(LORLANIX.ClassInterfaces.IEdits parent)
        {
            Subscribe(parent,"A0050", (edits) => { return edits.ResidentIsNotComatose_A0050; }, false);
            Subscribe(parent,"C1406", (edits) => { return edits.ResidentIsComatose_C1406; }, false);
        }

        private void F2b(LORLANIX.ClassInterfaces.IEdits parent)
        {
            Subscribe(parent,"A0050", (edits) => { return edits.ResidentIsNotComatose_A0050; }, false);
            Subscribe(parent,"C1406", (edits) => { return edits.ResidentIsComatose_C1406; }, false);
        }

        private void F2c(LORLANIX.ClassInterfaces.IEdits parent)
        {
            Subscribe(parent,"A0050", (edits) => { return edits.ResidentIsNotComatose_A0050; }, false);
            Subscribe(parent,"C1406", (edits) => { return edits.ResidentIsComatose_C1406; }, false);
        }

        private void F2d(LORLANIX.ClassInterfaces.IEdits parent)
        {
            Subscribe(parent,"A0050", (edits) => { return edits.ResidentIsNotComatose_A0050; }, false);
            Subscribe(parent,"C1406", (edits) => { return edits.ResidentIsComatose_C1406; }, false);
        }

        private void F2e(LORLANIX.ClassInterfaces.IEdits parent)
        {
            Subscribe(parent,"A0050", (edits) => { return edits.ResidentIsNotComatose_A0050; }, false);
            Subscribe(parent,"C1406", (edits) => { return edits.ResidentIsComatose_C1406; }, false);
        }

        private void F2f(LORLANIX.ClassInterfaces.IEdits parent)
        {
            Subscribe(parent,"A0050", (edits) => { return edits.ResidentIsNotComatose_A0050; }, false);
            Subscribe(parent,"C1406", (edits) => { return edits.ResidentIsComatose_C1406; }, false);
        }

        /// <summary>
        /// F2g is the last method in this group that subscribes only the shared pair.
        /// </summary>
        private void F2g(LORLANIX.ClassInterfaces.IEdits parent)
        {
            Subscribe(parent,"A0050", (edits) => { return edits.ResidentIsNotComatose_A0050; }, false);
            Subscribe(parent,"C1406", (edits) => { return edits.ResidentIsComatose_C1406; }, false);
        }

        /// <summary>
        /// F3a, F3b and F3c each start with the shared pair and then add one key of their own, so
        /// the three differ only in their third call.
        /// </summary>
        private void F3a(LORLANIX.ClassInterfaces.IEdits parent)
        {
            Subscribe(parent,"A0050", (edits) => { return edits.ResidentIsNotComatose_A0050; }, false);
            Subscribe(parent,"C1406", (edits) => { return edits.ResidentIsComatose_C1406; }, false);
            // Only this line ties the key string to the member the lambda returns. A renamed
            // member fails to build here, while a changed key string builds without complaint.
            Subscribe(parent,"F3a_C1186", (edits) => { return edits.StrongIdentification_F3a_C1186; }, false);
        }

        private void F3b(LORLANIX.ClassInterfaces.IEdits parent)
        {
            Subscribe(parent,"A0050", (edits) => { return edits.ResidentIsNotComatose_A0050; }, false);
            Subscribe(parent,"C1406", (edits) => { return edits.ResidentIsComatose_C1406; }, false);
            // F3b_C1187 is subscribed only from F3b in this file.
            Subscribe(parent,"F3b_C1187", (edits) => { return edits.ExpressionsOverLost_F3b_C1187; }, false);
        }

        private void F3c(LORLANIX.ClassInterfaces.IEdits parent)
        {
            Subscribe(parent,"A0050", (edits) => { return edits.ResidentIsNotComatose_A0050; }, false);
            Subscribe(parent,"C1406", (edits) => { return edits.ResidentIsComatose_C1406; }, false);
            // Likewise, F3c_C1188 is reached only through F3c.
            Subscribe(parent,"F3c_C1188", (edits) => { return edits.PreceptionOfDailyLife_F3c_C1188; }, false);
        }
        /// <summary>
        /// The G methods drop the A0050 and C1406 pair. For G1a through G1e, the A and B methods
        /// subscribe one key whose string names both items, so either item leads parent to the same
        /// entry.
        /// </summary>
        private void G1aA(LORLANIX.ClassInterfaces.IEdits parent)
        {
            Subscribe(parent,"G1aA_G1aB_C1085", (edits) => { return edits.ADL_BedMobility_G1aA_G1aB_C1085; }, false);
        }
        private void G1aB(LORLANIX.ClassInterfaces.IEdits parent)
        {
            Subscribe(parent,"G1aA_G1aB_C1085", (edits) => { return edits.ADL_BedMobility_G1aA_G1aB_C1085; }, false);
        }
        private void G1bA(LORLANIX.ClassInterfaces.IEdits parent)
        {
            Subscribe(parent,"G1bA_G1bB_C1087", (edits) => { return edits.ADL_Activity_Transfer_G1bA_G1bB_C1087; }, false);
        }
        private void G1bB(LORLANIX.ClassInterfaces.IEdits parent)
        {
            Subscribe(parent,"G1bA_G1bB_C1087", (edits) => { return edits.ADL_Activity_Transfer_G1bA_G1bB_C1087; }, false);
        }

        private void G1cA(LORLANIX.ClassInterfaces.IEdits parent)
        {
            Subscribe(parent,"G1cA_G1cB_C1089", (edits) => { return edits.ADL_WalkInRoom_G1cA_G1cB_C1089; }, false);
        }
        private void G1cB(LORLANIX.ClassInterfaces.IEdits parent)
        {
            Subscribe(parent,"G1cA_G1cB_C1089", (edits) => { return edits.ADL_WalkInRoom_G1cA_G1cB_C1089; }, false);
        }

        private void G1dA(LORLANIX.ClassInterfaces.IEdits parent)
        {
            // The key reads G1dA_G1dB, while the member name has a double underscore between G1dA
            // and G1dB. The two are written separately, so search by the exact key literal when
            // tracing this entry.
            Subscribe(parent,"G1dA_G1dB_C1091", (edits) => { return edits.ADL_WalkInCorridor_G1dA__G1dB_C1091; }, false);
        }
        private void G1dB(LORLANIX.ClassInterfaces.IEdits parent)
        {
            Subscribe(parent,"G1dA_G1dB_C1091", (edits) => { return edits.ADL_WalkInCorridor_G1dA__G1dB_C1091; }, false);
        }
        private void G1eA(LORLANIX.ClassInterfaces.IEdits parent)
        {
            // From G1e on, member names carry only the letter, as in G1e_C1093, while the key
            // still spells out G1eA_G1eB.
            Subscribe(parent,"G1eA_G1eB_C1093", (edits) => { return edits.ADL_LocomotionOnUnit_G1e_C1093; }, false);
        }
        private void G1eB(LORLANIX.ClassInterfaces.IEdits parent)
        {
            Subscribe(parent,"G1eA_G1eB_C1093", (edits) => { return edits.ADL_LocomotionOnUnit_G1e_C1093; }, false);
        }
        private void G1fA(LORLANIX.ClassInterfaces.IEdits parent)
        {
            // G1fA and G1fB both use the key G1fA_G1eA_C1095 exactly as written, so a search for a
            // key naming G1fB will not find this subscription.
            Subscribe(parent,"G1fA_G1eA_C1095", (edits) => { return edits.ADL_LocomotionOffUnit_G1f_C1095; }, false);
        }
        private void G1fB(LORLANIX.ClassInterfaces.IEdits parent)
        {
            Subscribe(parent,"G1fA_G1eA_C1095", (edits) => { return edits.ADL_LocomotionOffUnit_G1f_C1095; }, false);
        }
        private void G1gA(LORLANIX.ClassInterfaces.IEdits parent)
        {
            // G1gA and G1gB share the shorter key G1g_C1097, which names the letter without A or
            // B.
            Subscribe(parent,"G1g_C1097", (edits) => { return edits.ADL_ActivityForDressing_G1g_C1097; }, false);
        }
        private void G1gB(LORLANIX.ClassInterfaces.IEdits parent)
        {
            Subscribe(parent,"G1g_C1097", (edits) => { return edits.ADL_ActivityForDressing_G1g_C1097; }, false);
        }
        /// <summary>
        /// G1hA and G1hB each subscribe two keys under the G1h prefix, C1099 and then C1300, so
        /// every G1h entry in this file is reached from either item.
        /// </summary>
        private void G1hA(LORLANIX.ClassInterfaces.IEdits parent)
        {
            Subscribe(parent,"G1h_C1099", (edits) => { return edits.ADL_ActivityForEating_G1h_C1099; }, false);
            Subscribe(parent,"G1h_C1300", (edits) => { return edits.ADL_ActivityForEating_G1h_C1300; }, false);
        }
        private void G1hB(LORLANIX.ClassInterfaces.IEdits parent)
        {
            Subscribe(parent,"G1h_C1099", (edits) => { return edits.ADL_ActivityForEating_G1h_C1099; }, false);
            Subscribe(parent,"G1h_C1300", (edits) => { return edits.ADL_ActivityForEating_G1h_C1300; }, false);
        }
        /// <summary>
        /// Besides its two G1i keys, G1iA subscribes G1j_C1303, the key that G1jA and G1jB also
        /// subscribe, so that entry is reached from the G1i and G1j items alike. G1iB repeats all
        /// three calls.
        /// </summary>
        private void G1iA(LORLANIX.ClassInterfaces.IEdits parent)
        {
            Subscribe(parent,"G1i_C1301", (edits) => { return edits.ADL_ToiletUse_G1i_C1301; }, false);
            Subscribe(parent,"G1i_C1302", (edits) => { return edits.ADL_ToiletUse_G1i_C1302; }, false);
            Subscribe(parent,"G1j_C1303", (edits) => { return edits.ADL_PersonalHygiene_G1j_C1303; }, false);
        }
        private void G1iB(LORLANIX.ClassInterfaces.IEdits parent)
        {
            Subscribe(parent,"G1i_C1301", (edits) => { return edits.ADL_ToiletUse_G1i_C1301; }, false);
            Subscribe(parent,"G1i_C1302", (edits) => { return edits.ADL_ToiletUse_G1i_C1302; }, false);
            Subscribe(parent,"G1j_C1303", (edits) => { return edits.ADL_PersonalHygiene_G1j_C1303; }, false);
        }
        /// <summary>
        /// G1jA and G1jB subscribe only G1j_C1303, which is a subset of what G1iA and G1iB
        /// subscribe.
        /// </summary>
        private void G1jA(LORLANIX.ClassInterfaces.IEdits parent)
        {
            Subscribe(parent,"G1j_C1303", (edits) => { return edits.ADL_PersonalHygiene_G1j_C1303; }, false);
        }
        private void G1jB(LORLANIX.ClassInterfaces.IEdits parent)
        {
            Subscribe(parent,"G1j_C1303", (edits) => { return edits.ADL_PersonalHygiene_G1j_C1303; }, false);
        }
        /// <summary>
        /// G2a and G2b share one key, G2_C1105, in the same way as the G1 pairs.
        /// </summary>
        private void G2a(LORLANIX.ClassInterfaces.IEdits parent)
        {
            Subscribe(parent,"G2_C1105", (edits) => { return edits.Bathing_G2_C1105; }, false);
        }
        private void G2b(LORLANIX.ClassInterfaces.IEdits parent)
        {
            Subscribe(parent,"G2_C1105", (edits) => { return edits.Bathing_G2_C1105; }, false);
        }
        /// <summary>
        /// Unlike the G1 and G2 pairs, G3a and G3b each subscribe a different key, so neither
        /// reaches the other's entry.
        /// </summary>
        private void G3a(LORLANIX.ClassInterfaces.IEdits parent)
        {
            Subscribe(parent,"G3a_C1107", (edits) => { return edits.BalanceWhileStanding_G3a_C1107; }, false);
        }
        private void G3b(LORLANIX.ClassInterfaces.IEdits parent)
        {
            Subscribe(parent,"G3b_C1108", (edits) => { return edits.BalanceWhileSitting_G3b_C1108; }, false);
        }
        /// <summary>
        /// Every G4 method, A and B alike, has an empty body, so calling one subscribes nothing and
        /// leaves parent as it was.
        /// </summary>
        private void G4aA(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }
        private void G4aB(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }
        private void G4bA(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }
        private void G4bB(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }
        private void G4cA(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }
        private void G4cB(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }
        private void G4dA(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }
        private void G4dB(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }
        private void G4eA(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }
        private void G4eB(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }
        private void G4fA(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }
        private void G4fB(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }

        /// <summary>
        /// Empty, as are G5c and G5d. Within the G5 group only G5a and G5b subscribe, each to its
        /// own key, and G5All does not gather their keys.
        /// </summary>
        private void G5All(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }

        private void G5a(LORLANIX.ClassInterfaces.IEdits parent)
        {
            Subscribe(parent,"G5a_C1109", (edits) => { return edits.ModesOfLocomotion_G5a_C1109; }, false);
        }
        private void G5b(LORLANIX.ClassInterfaces.IEdits parent)
        {
            Subscribe(parent,"G5b_C1110", (edits) => { return edits.ModesOfLocomotion_G5b_C1110; }, false);
        }
        private void G5c(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }
        private void G5d(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }
        /// <summary>
        /// G6All is empty, and G6a is the only G6 method with a body.
        /// </summary>
        private void G6All(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }

        private void G6a(LORLANIX.ClassInterfaces.IEdits parent)
        {
            // The key subscribed from G6a carries an M5a_M5b prefix rather than a G prefix. It is
            // the only key without a G prefix that any G method here subscribes.
            Subscribe(parent,"M5a_M5b_C1396", (edits) => { return edits.PressureRelievingDevices_M5a_M5b_C1396; }, false);
        }
        private void G6b(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }
        private void G6c(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }
        private void G6d(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }
        private void G6e(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }
        /// <summary>
        /// G7 subscribes a single key, G7_C1115, and has no lettered siblings in this file.
        /// </summary>
        private void G7(LORLANIX.ClassInterfaces.IEdits parent)
        {
            Subscribe(parent,"G7_C1115", (edits) => { return edits.TaskSegmentation_G7_C1115; }, false);
        }
        /// <summary>
        /// Empty. Of the G8 methods only G8a and G8c subscribe a key, each a different one, while
        /// G8b and G8d are empty like G8All.
        /// </summary>
        private void G8All(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }

        private void G8a(LORLANIX.ClassInterfaces.IEdits parent)
        {
            Subscribe(parent,"G8a_C1116", (edits) => { return edits.BelievesSelfCapableOfMoreIndependence_G8a_C1116; }, false);
        }
        private void G8b(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }

        private void G8c(LORLANIX.ClassInterfaces.IEdits parent)
        {
            Subscribe(parent,"G8c_C1117", (edits) => { return edits.AbleToPerformTasksSlowly_G8c_C1117; }, false);
        }
        private void G8d(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }
        /// <summary>
        /// G9 is empty, so it subscribes nothing.
        /// </summary>
        private void G9(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }

        /// <summary>
        /// H1a and H1b subscribe the same two keys, both with an H3 prefix rather than H1. Within
        /// this file these two methods are the only route to the H3a and H3g entries.
        /// </summary>
        private void H1a(LORLANIX.ClassInterfaces.IEdits parent)
        {
            Subscribe(parent,"H3a_C1395", (edits) => { return edits.AnyScheduledToiletingPlan_H3a_C1395; }, false);
            Subscribe(parent,"H3g_C1123", (edits) => { return edits.PadsOrBriefsUsed_H3g_C1123; }, false);
        }
        private void H1b(LORLANIX.ClassInterfaces.IEdits parent)
        {
            Subscribe(parent,"H3a_C1395", (edits) => { return edits.AnyScheduledToiletingPlan_H3a_C1395; }, false);
            Subscribe(parent,"H3g_C1123", (edits) => { return edits.PadsOrBriefsUsed_H3g_C1123; }, false);
        }
        /// <summary>
        /// All three H2 methods are empty, so these methods subscribe no key for the H2 items.
        /// </summary>
        private void H2All(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }
        private void H2a(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }
        private void H2b(LORLANIX.ClassInterfaces.IEdits parent)
        {
        }
    }
}
