/*
 * Attaches a fixed list of edit checks to one parent IEdits object. A private method calls
 * Subscribe once per check, passing the parent, a string key, a lambda that takes a
 * CCRS_EditMethodsBase and picks one of its members, and the literal false. Each lambda receives
 * the edits object as a parameter, so the instance whose member is used is the one supplied when
 * the lambda is invoked, not one chosen here. This part of the class declares no fields and keeps
 * no state; it only forwards to Subscribe. The nullable context is enabled, so the compiler warns
 * if a possibly-null reference is passed where the non-nullable IEdits parameter is expected.
 */
#nullable enable

using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules.CCRS.Edits;

public partial class CcrsEditsFactory : IEditsFactory
{
    /// <summary>
    /// Passes the same parent, unchanged, to every Subscribe call below, so all of these checks are
    /// registered against that one object. The method has no branches and returns nothing: each
    /// call runs in the written order every time it is invoked, and because it is private only code
    /// inside CcrsEditsFactory can reach it. Nothing here catches exceptions, so if one Subscribe
    /// call throws, the calls after it do not run.
    /// </summary>
    private void AssessmentType_FA(IEdits parent)
    {
        // Every entry has the same shape: the first string is the key given to Subscribe, the
        // lambda selects the member that implements the check, and the last argument is false in
        // every call in this method. For example, key "A7k_C1061" pairs with
        // ResponsibilityForPayment_A7k_C1061. The next line pairs "A7k_C1062" with a second member
        // for the same item, so one item can carry several checks, each under its own key.
        Subscribe(parent, "A7k_C1061", (CCRS_EditMethodsBase edits) => edits.ResponsibilityForPayment_A7k_C1061, false);
        Subscribe(parent, "A7k_C1062", (CCRS_EditMethodsBase edits) => edits.ResponsibilityForPayment_A7k_C1062, false);
        // AssessmentReferenceDate has three separate entries here, C1269, C1403 and C1407, with
        // the Y3 submission-type check placed between them. Each one is its own call, so editing
        // one key or selector does not touch the others.
        Subscribe(parent, "A3_C1269", (CCRS_EditMethodsBase edits) => edits.AssessmentReferenceDate_C1269, false);
        Subscribe(parent, "Y3_C1344", (CCRS_EditMethodsBase edits) => edits.SubmissionType_Y3_C1344, false);
        Subscribe(parent, "A3_C1403", (CCRS_EditMethodsBase edits) => edits.AssessmentReferenceDate_C1403, false);
        Subscribe(parent, "A3_C1407", (CCRS_EditMethodsBase edits) => edits.AssessmentReferenceDate_C1407, false);
        // Keys in the E and F groups put the item code and the C-number together, and the selected
        // member ends in the same pair. For example, "F3a_C1186" selects
        // StrongIdentification_F3a_C1186.
        Subscribe(parent, "E2_C1360", (CCRS_EditMethodsBase edits) => edits.ResidentMood_E2_C1360, false);
        Subscribe(parent, "E2_C1361", (CCRS_EditMethodsBase edits) => edits.MoodPersistence_E2_C1361, false);
        Subscribe(parent, "F3a_C1186", (CCRS_EditMethodsBase edits) => edits.StrongIdentification_F3a_C1186, false);
        Subscribe(parent, "F3b_C1187", (CCRS_EditMethodsBase edits) => edits.ExpressionsOverLost_F3b_C1187, false);
        Subscribe(parent, "F3c_C1188", (CCRS_EditMethodsBase edits) => edits.PreceptionOfDailyLife_F3c_C1188, false);
        // The G1 keys name two sub-items before the C-number, for example "G1aA_G1aB_C1085". The
        // key text is a separate literal from the member name and does not always spell the item
        // the same way: "G1eA_G1eB_C1093" selects ADL_LocomotionOnUnit_G1e_C1093.
        Subscribe(parent, "G1aA_G1aB_C1085", (CCRS_EditMethodsBase edits) => edits.ADL_BedMobility_G1aA_G1aB_C1085, false);
        Subscribe(parent, "G1bA_G1bB_C1087", (CCRS_EditMethodsBase edits) => edits.ADL_Activity_Transfer_G1bA_G1bB_C1087, false);
        Subscribe(parent, "G1cA_G1cB_C1089", (CCRS_EditMethodsBase edits) => edits.ADL_WalkInRoom_G1cA_G1cB_C1089, false);
        Subscribe(parent, "G1dA_G1dB_C1091", (CCRS_EditMethodsBase edits) => edits.ADL_WalkInCorridor_G1dA__G1dB_C1091, false);
        Subscribe(parent, "G1eA_G1eB_C1093", (CCRS_EditMethodsBase edits) => edits.ADL_LocomotionOnUnit_G1e_C1093, false);
        Subscribe(parent, "G1fA_G1eA_C1095", (CCRS_EditMethodsBase edits) => edits.ADL_LocomotionOffUnit_G1f_C1095, false);
        Subscribe(parent, "G1g_C1097", (CCRS_EditMethodsBase edits) => edits.ADL_ActivityForDressing_G1g_C1097, false);
        Subscribe(parent, "G1h_C1099", (CCRS_EditMethodsBase edits) => edits.ADL_ActivityForEating_G1h_C1099, false);
        // G1h has two checks, C1099 and C1300, and G1i has two, C1301 and C1302. Each pair shares
        // an item but uses distinct keys and distinct members.
        Subscribe(parent, "G1h_C1300", (CCRS_EditMethodsBase edits) => edits.ADL_ActivityForEating_G1h_C1300, false);
        Subscribe(parent, "G1i_C1301", (CCRS_EditMethodsBase edits) => edits.ADL_ToiletUse_G1i_C1301, false);
        Subscribe(parent, "G1i_C1302", (CCRS_EditMethodsBase edits) => edits.ADL_ToiletUse_G1i_C1302, false);
        Subscribe(parent, "G1j_C1303", (CCRS_EditMethodsBase edits) => edits.ADL_PersonalHygiene_G1j_C1303, false);
        // The G2, G3, G5, G7 and G8 entries each map a key to a single member. G5 is split into
        // G5a_C1109 and G5b_C1110, and both select members named ModesOfLocomotion.
        Subscribe(parent, "G2_C1105", (CCRS_EditMethodsBase edits) => edits.Bathing_G2_C1105, false);
        Subscribe(parent, "G3a_C1107", (CCRS_EditMethodsBase edits) => edits.BalanceWhileStanding_G3a_C1107, false);
        Subscribe(parent, "G3b_C1108", (CCRS_EditMethodsBase edits) => edits.BalanceWhileSitting_G3b_C1108, false);
        Subscribe(parent, "G5a_C1109", (CCRS_EditMethodsBase edits) => edits.ModesOfLocomotion_G5a_C1109, false);
        Subscribe(parent, "G5b_C1110", (CCRS_EditMethodsBase edits) => edits.ModesOfLocomotion_G5b_C1110, false);
        Subscribe(parent, "G7_C1115", (CCRS_EditMethodsBase edits) => edits.TaskSegmentation_G7_C1115, false);
        Subscribe(parent, "G8a_C1116", (CCRS_EditMethodsBase edits) => edits.BelievesSelfCapableOfMoreIndependence_G8a_C1116, false);
        Subscribe(parent, "G8c_C1117", (CCRS_EditMethodsBase edits) => edits.AbleToPerformTasksSlowly_G8c_C1117, false);
        Subscribe(parent, "H3c_C1304", (CCRS_EditMethodsBase edits) => edits.ExternalCatheter_H3c_C1304, false);
        Subscribe(parent, "H3g_C1123", (CCRS_EditMethodsBase edits) => edits.PadsOrBriefsUsed_H3g_C1123, false);
        Subscribe(parent, "H3c_C1304", (CCRS_EditMethodsBase edits) => edits.ExternalCatheter_H3c_C1304, false);
        // From C1305 through C1322 the key is only the C-number, while the member name still
        // carries the diagnosis slot I3a through I3f. Each slot gets three consecutive numbers,
        // for example OtherCurrentDiagnosis_I3a_C1305, _C1306 and _C1307. Six slots with three
        // checks each give eighteen entries, ending with I3f at C1320, C1321 and C1322.
        Subscribe(parent, "C1305", (CCRS_EditMethodsBase edits) => edits.OtherCurrentDiagnosis_I3a_C1305, false);
        Subscribe(parent, "C1306", (CCRS_EditMethodsBase edits) => edits.OtherCurrentDiagnosis_I3a_C1306, false);
        Subscribe(parent, "C1307", (CCRS_EditMethodsBase edits) => edits.OtherCurrentDiagnosis_I3a_C1307, false);
        Subscribe(parent, "C1308", (CCRS_EditMethodsBase edits) => edits.OtherCurrentDiagnosis_I3b_C1308, false);
        Subscribe(parent, "C1309", (CCRS_EditMethodsBase edits) => edits.OtherCurrentDiagnosis_I3b_C1309, false);
        Subscribe(parent, "C1310", (CCRS_EditMethodsBase edits) => edits.OtherCurrentDiagnosis_I3b_C1310, false);
        Subscribe(parent, "C1311", (CCRS_EditMethodsBase edits) => edits.OtherCurrentDiagnosis_I3c_C1311, false);
        Subscribe(parent, "C1312", (CCRS_EditMethodsBase edits) => edits.OtherCurrentDiagnosis_I3c_C1312, false);
        Subscribe(parent, "C1313", (CCRS_EditMethodsBase edits) => edits.OtherCurrentDiagnosis_I3c_C1313, false);
        Subscribe(parent, "C1314", (CCRS_EditMethodsBase edits) => edits.OtherCurrentDiagnosis_I3d_C1314, false);
        Subscribe(parent, "C1315", (CCRS_EditMethodsBase edits) => edits.OtherCurrentDiagnosis_I3d_C1315, false);
        Subscribe(parent, "C1316", (CCRS_EditMethodsBase edits) => edits.OtherCurrentDiagnosis_I3d_C1316, false);
        Subscribe(parent, "C1317", (CCRS_EditMethodsBase edits) => edits.OtherCurrentDiagnosis_I3e_C1317, false);
        Subscribe(parent, "C1318", (CCRS_EditMethodsBase edits) => edits.OtherCurrentDiagnosis_I3e_C1318, false);
        Subscribe(parent, "C1319", (CCRS_EditMethodsBase edits) => edits.OtherCurrentDiagnosis_I3e_C1319, false);
        Subscribe(parent, "C1320", (CCRS_EditMethodsBase edits) => edits.OtherCurrentDiagnosis_I3f_C1320, false);
        Subscribe(parent, "C1321", (CCRS_EditMethodsBase edits) => edits.OtherCurrentDiagnosis_I3f_C1321, false);
        Subscribe(parent, "C1322", (CCRS_EditMethodsBase edits) => edits.OtherCurrentDiagnosis_I3f_C1322, false);
        // The I2f and J1 entries each register one check under a key of the form item plus
        // C-number, from Pneumonia_I2f_C1387 through Vomiting_J1o_C1391.
        Subscribe(parent, "I2f_C1387", (CCRS_EditMethodsBase edits) => edits.Pneumonia_I2f_C1387, false);
        Subscribe(parent, "J1c_C1388", (CCRS_EditMethodsBase edits) => edits.Dehydrated_J1c_C1388, false);
        Subscribe(parent, "J1h_C1389", (CCRS_EditMethodsBase edits) => edits.Fever_J1h_C1389, false);
        Subscribe(parent, "J1j_C1390", (CCRS_EditMethodsBase edits) => edits.InternalBleeding_J1j_C1390, false);
        Subscribe(parent, "J1o_C1391", (CCRS_EditMethodsBase edits) => edits.Vomiting_J1o_C1391, false);
        // J2b has two checks, C1125 and C1351. The J3 pain items J3a through J3j each get one
        // check, numbered with every other C-number from C1127 to C1145.
        Subscribe(parent, "J2b_C1125", (CCRS_EditMethodsBase edits) => edits.PainIntensity_J2b_C1125, false);
        Subscribe(parent, "J2b_C1351", (CCRS_EditMethodsBase edits) => edits.PainIntensity_J2b_C1351, false);
        Subscribe(parent, "J3a_C1127", (CCRS_EditMethodsBase edits) => edits.BackPain_J3a_C1127, false);
        // Key "J3j_C1352" selects BackPain_J3a_J3j_C1352. The member name spans J3a and J3j, but
        // the key names only J3j, because the key is whatever literal is written here and is not
        // built from the member name.
        Subscribe(parent, "J3j_C1352", (CCRS_EditMethodsBase edits) => edits.BackPain_J3a_J3j_C1352, false);
        Subscribe(parent, "J3b_C1129", (CCRS_EditMethodsBase edits) => edits.BonePain_J3b_C1129, false);
        Subscribe(parent, "J3c_C1131", (CCRS_EditMethodsBase edits) => edits.ChestPain_J3c_C1131, false);
        Subscribe(parent, "J3d_C1133", (CCRS_EditMethodsBase edits) => edits.Headache_J3d_C1133, false);
        Subscribe(parent, "J3e_C1135", (CCRS_EditMethodsBase edits) => edits.HipPain_J3e_C1135, false);
        Subscribe(parent, "J3f_C1137", (CCRS_EditMethodsBase edits) => edits.IncisionalPain_J3f_C1137, false);
        Subscribe(parent, "J3g_C1139", (CCRS_EditMethodsBase edits) => edits.JointPain_J3g_C1139, false);
        Subscribe(parent, "J3h_C1141", (CCRS_EditMethodsBase edits) => edits.SoftTissuePain_J3h_C1141, false);
        Subscribe(parent, "J3i_C1143", (CCRS_EditMethodsBase edits) => edits.StomachPain_J3i_C1143, false);
        Subscribe(parent, "J3j_C1145", (CCRS_EditMethodsBase edits) => edits.OtherPain_J3j_C1145, false);
        // Height under K2a and Weight under K2b each have three checks, C1004 to C1006 and C1007
        // to C1009. Each check has its own key and member.
        Subscribe(parent, "K2a_C1004", (CCRS_EditMethodsBase edits) => edits.Height_K2a_C1004, false);
        Subscribe(parent, "K2a_C1005", (CCRS_EditMethodsBase edits) => edits.Height_K2a_C1005, false);
        Subscribe(parent, "K2a_C1006", (CCRS_EditMethodsBase edits) => edits.Height_K2a_C1006, false);
        Subscribe(parent, "K2b_C1007", (CCRS_EditMethodsBase edits) => edits.Weight_K2b_C1007, false);
        Subscribe(parent, "K2b_C1008", (CCRS_EditMethodsBase edits) => edits.Weight_K2b_C1008, false);
        Subscribe(parent, "K2b_C1009", (CCRS_EditMethodsBase edits) => edits.Weight_K2b_C1009, false);
        // Weight change uses four entries: K3a alone (C1189), K3b alone (C1190), and two that name
        // both items (C1323 and C1373). The combined keys list both item codes before the
        // C-number.
        Subscribe(parent, "K3a_C1189", (CCRS_EditMethodsBase edits) => edits.WeightLoss_K3a_C1189, false);
        Subscribe(parent, "K3a_K3b_C1323", (CCRS_EditMethodsBase edits) => edits.WeightLossGain_K3a_K3b_C1323, false);
        Subscribe(parent, "K3a_K3b_C1373", (CCRS_EditMethodsBase edits) => edits.WeightLossGain_K3a_K3b_C1373, false);
        Subscribe(parent, "K3b_C1190", (CCRS_EditMethodsBase edits) => edits.WeightGain_K3b_C1190, false);
        // K6 follows the same split as K3: one check for K6a, one for K6b, and the combined key
        // "K6a_K6b_C1353" for a member that names both items.
        Subscribe(parent, "K6a_C1149", (CCRS_EditMethodsBase edits) => edits.ParenteralEnteralIntakeCal_K6a_C1149, false);
        Subscribe(parent, "K6a_K6b_C1353", (CCRS_EditMethodsBase edits) => edits.ParenteralEnteralIntakeCal_K6a_K6b_C1353, false);
        Subscribe(parent, "K6b_C1151", (CCRS_EditMethodsBase edits) => edits.ParenteralEnteralIntakeCal_K6b_C1151, false);
        // The ulcer stages M1a through M1d take consecutive numbers C1152 to C1155. They are
        // followed by single entries for M2a, for the combined M5a and M5b, and for M5e.
        Subscribe(parent, "M1a_C1152", (CCRS_EditMethodsBase edits) => edits.StageOneUlcer_M1a_C1152, false);
        Subscribe(parent, "M1b_C1153", (CCRS_EditMethodsBase edits) => edits.StageTwoUlcer_M1b_C1153, false);
        Subscribe(parent, "M1c_C1154", (CCRS_EditMethodsBase edits) => edits.StageThreeUlcer_M1c_C1154, false);
        Subscribe(parent, "M1d_C1155", (CCRS_EditMethodsBase edits) => edits.StageFourUlcer_M1d_C1155, false);
        Subscribe(parent, "M2a_C1156", (CCRS_EditMethodsBase edits) => edits.StageOfPresureUlcer_M2a_C1156, false);
        Subscribe(parent, "M5a_M5b_C1396", (CCRS_EditMethodsBase edits) => edits.PressureRelievingDevices_M5a_M5b_C1396, false);
        Subscribe(parent, "M5e_C1161", (CCRS_EditMethodsBase edits) => edits.UlcerCare_M5e_C1161, false);
        // O2 has one check. O3 and each of O4a through O4f have two: one numbered in the run C1010
        // to C1016 and one in the run C1162 to C1168. For example, DaysReceivedHypnotic_O4d has
        // C1014 and C1166.
        Subscribe(parent, "O2_C1191", (CCRS_EditMethodsBase edits) => edits.NewMedications_O2_C1191, false);
        Subscribe(parent, "O3_C1010", (CCRS_EditMethodsBase edits) => edits.Injections_O3_C1010, false);
        Subscribe(parent, "O3_C1162", (CCRS_EditMethodsBase edits) => edits.Injections_O3_C1162, false);
        Subscribe(parent, "O4a_C1011", (CCRS_EditMethodsBase edits) => edits.DaysReceivedAntipsychotic_O4a_C1011, false);
        Subscribe(parent, "O4a_C1163", (CCRS_EditMethodsBase edits) => edits.DaysReceivedAntipsychotic_O4a_C1163, false);
        Subscribe(parent, "O4b_C1012", (CCRS_EditMethodsBase edits) => edits.DaysReceivedAntianxiety_O4b_C1012, false);
        Subscribe(parent, "O4b_C1164", (CCRS_EditMethodsBase edits) => edits.DaysReceivedAntianxiety_O4b_C1164, false);
        Subscribe(parent, "O4c_C1013", (CCRS_EditMethodsBase edits) => edits.DaysReceivedAntidepressant_O4c_C1013, false);
        Subscribe(parent, "O4c_C1165", (CCRS_EditMethodsBase edits) => edits.DaysReceivedAntidepressant_O4c_C1165, false);
        Subscribe(parent, "O4d_C1014", (CCRS_EditMethodsBase edits) => edits.DaysReceivedHypnotic_O4d_C1014, false);
        Subscribe(parent, "O4d_C1166", (CCRS_EditMethodsBase edits) => edits.DaysReceivedHypnotic_O4d_C1166, false);
        Subscribe(parent, "O4e_C1015", (CCRS_EditMethodsBase edits) => edits.DaysReceivedDiuretic_O4e_C1015, false);
        Subscribe(parent, "O4e_C1167", (CCRS_EditMethodsBase edits) => edits.DaysReceivedDiuretic_O4e_C1167, false);
        Subscribe(parent, "O4f_C1016", (CCRS_EditMethodsBase edits) => edits.DaysReceivedAnalgesic_O4f_C1016, false);
        Subscribe(parent, "O4f_C1168", (CCRS_EditMethodsBase edits) => edits.DaysReceivedAnalgesic_O4f_C1168, false);
        // Chemotherapy, renal dialysis and radiation under P1a each register one check, C1392 to
        // C1394.
        Subscribe(parent, "P1aa_C1392", (CCRS_EditMethodsBase edits) => edits.Chemotherapy_P1aa_C1392, false);
        Subscribe(parent, "P1ab_C1393", (CCRS_EditMethodsBase edits) => edits.RenalDialysis_P1ab_C1393, false);
        Subscribe(parent, "P1ah_C1394", (CCRS_EditMethodsBase edits) => edits.Radiation_P1ah_C1394, false);
        // Each of the six P1b therapies registers one days check under its A item and three
        // minutes checks under its B item. Speech therapy, for example, has days C1017 and minutes
        // C1018, C1170 and C1171. Across the block that gives twenty-four entries, and the days
        // numbers run through the odd values C1017 to C1027.
        Subscribe(parent, "P1baA_C1017", (CCRS_EditMethodsBase edits) => edits.SpeechTherapyDays_P1baA_C1017, false);
        Subscribe(parent, "P1baB_C1018", (CCRS_EditMethodsBase edits) => edits.SpeechTherapyMinutes_P1baB_C1018, false);
        Subscribe(parent, "P1baB_C1170", (CCRS_EditMethodsBase edits) => edits.SpeechTherapyMinutes_P1baB_C1170, false);
        Subscribe(parent, "P1baB_C1171", (CCRS_EditMethodsBase edits) => edits.SpeechTherapyMinutes_P1baB_C1171, false);
        Subscribe(parent, "P1bbA_C1019", (CCRS_EditMethodsBase edits) => edits.OccupationalTherapyDays_P1bbA_C1019, false);
        Subscribe(parent, "P1bbB_C1172", (CCRS_EditMethodsBase edits) => edits.OccupationalTherapyMinutes_P1bbB_C1172, false);
        Subscribe(parent, "P1bbB_C1020", (CCRS_EditMethodsBase edits) => edits.OccupationalTherapyMinutes_P1bbB_C1020, false);
        Subscribe(parent, "P1bbB_C1173", (CCRS_EditMethodsBase edits) => edits.OccupationalTherapyMinutes_P1bbB_C1173, false);
        Subscribe(parent, "P1bcA_C1021", (CCRS_EditMethodsBase edits) => edits.PhysicalTherapyDays_P1bcA_C1021, false);
        Subscribe(parent, "P1bcB_C1022", (CCRS_EditMethodsBase edits) => edits.PhysicalTherapyMinutes_P1bcB_C1022, false);
        Subscribe(parent, "P1bcB_C1174", (CCRS_EditMethodsBase edits) => edits.PhysicalTherapyMinutes_P1bcB_C1174, false);
        Subscribe(parent, "P1bcB_C1175", (CCRS_EditMethodsBase edits) => edits.PhysicalTherapyMinutes_P1bcB_C1175, false);
        Subscribe(parent, "P1bdA_C1023", (CCRS_EditMethodsBase edits) => edits.RespiratoryTherapyDays_P1bdA_C1023, false);
        Subscribe(parent, "P1bdB_C1024", (CCRS_EditMethodsBase edits) => edits.RespiratoryTherapyMinutes_P1bdB_C1024, false);
        Subscribe(parent, "P1bdB_C1176", (CCRS_EditMethodsBase edits) => edits.RespiratoryTherapyMinutes_P1bdB_C1176, false);
        Subscribe(parent, "P1bdB_C1177", (CCRS_EditMethodsBase edits) => edits.RespiratoryTherapyMinutes_P1bdB_C1177, false);
        Subscribe(parent, "P1beA_C1025", (CCRS_EditMethodsBase edits) => edits.PsychologicalTherapyDays_P1beA_C1025, false);
        Subscribe(parent, "P1beB_C1026", (CCRS_EditMethodsBase edits) => edits.PsychologicalTherapyMinutes_P1beB_C1026, false);
        Subscribe(parent, "P1beB_C1178", (CCRS_EditMethodsBase edits) => edits.PsychologicalTherapyMinutes_P1beB_C1178, false);
        Subscribe(parent, "P1beB_C1179", (CCRS_EditMethodsBase edits) => edits.PsychologicalTherapyMinutes_P1beB_C1179, false);
        Subscribe(parent, "P1bfA_C1027", (CCRS_EditMethodsBase edits) => edits.RecreationTherapyDays_P1bfA_C1027, false);
        Subscribe(parent, "P1bfB_C1028", (CCRS_EditMethodsBase edits) => edits.RecreationTherapyMinutes_P1bfB_C1028, false);
        Subscribe(parent, "P1bfB_C1180", (CCRS_EditMethodsBase edits) => edits.RecreationTherapyMinutes_P1bfB_C1180, false);
        Subscribe(parent, "P1bfB_C1181", (CCRS_EditMethodsBase edits) => edits.RecreationTherapyMinutes_P1bfB_C1181, false);
        // The nursing rehabilitation items P3a through P3k take consecutive numbers C1029 to
        // C1039, one check per item, eleven entries in all.
        Subscribe(parent, "P3a_C1029", (CCRS_EditMethodsBase edits) => edits.NursingRehabRangeMotionPassive_P3a_C1029, false);
        Subscribe(parent, "P3b_C1030", (CCRS_EditMethodsBase edits) => edits.NursingRehabRangeMotionActive_P3b_C1030, false);
        Subscribe(parent, "P3c_C1031", (CCRS_EditMethodsBase edits) => edits.NursingRehabSplintBraceAssistance_P3c_C1031, false);
        Subscribe(parent, "P3d_C1032", (CCRS_EditMethodsBase edits) => edits.NursingRehabBedMobility_P3d_C1032, false);
        Subscribe(parent, "P3e_C1033", (CCRS_EditMethodsBase edits) => edits.NursingRehabTransfer_P3e_C1033, false);
        Subscribe(parent, "P3f_C1034", (CCRS_EditMethodsBase edits) => edits.NursingRehabWalking_P3f_C1034, false);
        Subscribe(parent, "P3g_C1035", (CCRS_EditMethodsBase edits) => edits.NursingRehabDressingGrooming_P3g_C1035, false);
        Subscribe(parent, "P3h_C1036", (CCRS_EditMethodsBase edits) => edits.NursingRehabEatingSwallowing_P3h_C1036, false);
        Subscribe(parent, "P3i_C1037", (CCRS_EditMethodsBase edits) => edits.NursingRehabAmputationProsthesisCare_P3i_C1037, false);
        Subscribe(parent, "P3j_C1038", (CCRS_EditMethodsBase edits) => edits.NursingRehabCommunication_P3j_C1038, false);
        Subscribe(parent, "P3k_C1039", (CCRS_EditMethodsBase edits) => edits.NursingRehabOther_P3k_C1039, false);
        // The P5 to P8 utilisation items follow on with consecutive numbers, C1040 to C1043, one
        // check per item.
        Subscribe(parent, "P5_C1040", (CCRS_EditMethodsBase edits) => edits.HospitalStays_P5_C1040, false);
        Subscribe(parent, "P6_C1041", (CCRS_EditMethodsBase edits) => edits.EmergencyRoomVisits_P6_C1041, false);
        Subscribe(parent, "P7_C1042", (CCRS_EditMethodsBase edits) => edits.PhysicianVisits_P7_C1042, false);
        Subscribe(parent, "P8_C1043", (CCRS_EditMethodsBase edits) => edits.PhysicianOrders_P8_C1043, false);
        // These last three entries, R2b_C1182, U4_C1332 and U5_C1185, are the final registrations.
        // After U5_C1185 the method returns without doing anything else.
        Subscribe(parent, "R2b_C1182", (CCRS_EditMethodsBase edits) => edits.DateAssessmentSignedComplete_R2b_C1182, false);
        Subscribe(parent, "U4_C1332", (CCRS_EditMethodsBase edits) => edits.AmountMedication_U4_C1332, false);
        Subscribe(parent, "U5_C1185", (CCRS_EditMethodsBase edits) => edits.PRN_NumberOfDoses_U5_C1185, false);
    }
}
