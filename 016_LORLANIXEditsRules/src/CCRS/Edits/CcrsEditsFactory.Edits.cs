/*
 * Wires CCRS edit checks to edit targets. Each private method takes an IEdits parent and calls
 * Subscribe once per check, passing the parent, a string code and a lambda that selects one member
 * of CCRS_EditMethodsBase. The lambda names the member but holds no instance, so the
 * CCRS_EditMethodsBase object it works on is whatever the lambda is later invoked with. Every
 * Subscribe call here passes false as its last argument. AssessmentType_QA carries the broad set
 * of checks, the narrower methods attach only a few codes each, and the four A3 codes appear in
 * both AssessmentType_QA and AssessmentDate_A3.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules.CCRS.Edits
{
	public partial class CcrsEditsFactory : IEditsFactory  
	{
		/// <summary>
		/// Attaches 125 checks to one parent, one Subscribe call per line, in the order listed.
		/// Each code string ends in the same C-number as the member its lambda selects, so
		/// "K2b_C1008" pairs with Weight_K2b_C1008. The method keeps no state of its own, and every
		/// call passes parent through unchanged as the first argument.
		/// </summary>
		private void AssessmentType_QA(IEdits parent)
		{
            // The four A3 assessment reference date codes here (C1269, C1270, C1403, C1407) are
            // also subscribed by AssessmentDate_A3. If the same parent is passed to both methods,
            // each of those Subscribe calls runs twice, and Subscribe alone decides what a repeat
            // does.
            Subscribe(parent, "A3_C1269", (CCRS_EditMethodsBase edits) => edits.AssessmentReferenceDate_C1269, false);
            Subscribe(parent, "A3_C1270", (CCRS_EditMethodsBase edits) => edits.AssessmentReferenceDate_C1270, false);
            // Y3_C1344 sits between the A3 codes, so the A3 subscriptions are not contiguous in
            // the call sequence.
            Subscribe(parent, "Y3_C1344", (CCRS_EditMethodsBase edits) => edits.SubmissionType_Y3_C1344, false);
            Subscribe(parent, "A3_C1403", (CCRS_EditMethodsBase edits) => edits.AssessmentReferenceDate_C1403, false);
            Subscribe(parent, "A3_C1407", (CCRS_EditMethodsBase edits) => edits.AssessmentReferenceDate_C1407, false);
            Subscribe(parent, "E2_C1360", (CCRS_EditMethodsBase edits) => edits.ResidentMood_E2_C1360, false);
            Subscribe(parent, "E2_C1361", (CCRS_EditMethodsBase edits) => edits.MoodPersistence_E2_C1361, false);
            // A code that joins two item ids, such as "G1aA_G1aB_C1085", still maps to a single
            // member, ADL_BedMobility_G1aA_G1aB_C1085, so one check covers both items. From G1g
            // onward the codes name only one item.
            Subscribe(parent, "G1aA_G1aB_C1085", (CCRS_EditMethodsBase edits) => edits.ADL_BedMobility_G1aA_G1aB_C1085, false);
            Subscribe(parent, "G1bA_G1bB_C1087", (CCRS_EditMethodsBase edits) => edits.ADL_Activity_Transfer_G1bA_G1bB_C1087, false);
            Subscribe(parent, "G1cA_G1cB_C1089", (CCRS_EditMethodsBase edits) => edits.ADL_WalkInRoom_G1cA_G1cB_C1089, false);
            Subscribe(parent, "G1dA_G1dB_C1091", (CCRS_EditMethodsBase edits) => edits.ADL_WalkInCorridor_G1dA__G1dB_C1091, false);
            Subscribe(parent, "G1eA_G1eB_C1093", (CCRS_EditMethodsBase edits) => edits.ADL_LocomotionOnUnit_G1e_C1093, false);
            Subscribe(parent, "G1fA_G1eA_C1095", (CCRS_EditMethodsBase edits) => edits.ADL_LocomotionOffUnit_G1f_C1095, false);
            Subscribe(parent, "G1g_C1097", (CCRS_EditMethodsBase edits) => edits.ADL_ActivityForDressing_G1g_C1097, false);
            // G1h and G1i each get two codes (C1099 and C1300; C1301 and C1302), and each code
            // selects its own member, so the same item is tied to two separate checks.
            Subscribe(parent, "G1h_C1099", (CCRS_EditMethodsBase edits) => edits.ADL_ActivityForEating_G1h_C1099, false);
            Subscribe(parent, "G1h_C1300", (CCRS_EditMethodsBase edits) => edits.ADL_ActivityForEating_G1h_C1300, false);
            Subscribe(parent, "G1i_C1301", (CCRS_EditMethodsBase edits) => edits.ADL_ToiletUse_G1i_C1301, false);
            Subscribe(parent, "G1i_C1302", (CCRS_EditMethodsBase edits) => edits.ADL_ToiletUse_G1i_C1302, false);
            Subscribe(parent, "G1j_C1303", (CCRS_EditMethodsBase edits) => edits.ADL_PersonalHygiene_G1j_C1303, false);
            Subscribe(parent, "G3a_C1107", (CCRS_EditMethodsBase edits) => edits.BalanceWhileStanding_G3a_C1107, false);
            Subscribe(parent, "G3b_C1108", (CCRS_EditMethodsBase edits) => edits.BalanceWhileSitting_G3b_C1108, false);
            Subscribe(parent, "G5a_C1109", (CCRS_EditMethodsBase edits) => edits.ModesOfLocomotion_G5a_C1109, false);
            Subscribe(parent, "G7_C1115", (CCRS_EditMethodsBase edits) => edits.TaskSegmentation_G7_C1115, false);
            Subscribe(parent, "H3a_C1395", (CCRS_EditMethodsBase edits) => edits.AnyScheduledToiletingPlan_H3a_C1395, false);
            Subscribe(parent, "G8a_C1116", (CCRS_EditMethodsBase edits) => edits.BelievesSelfCapableOfMoreIndependence_G8a_C1116, false);
            Subscribe(parent, "G8c_C1117", (CCRS_EditMethodsBase edits) => edits.AbleToPerformTasksSlowly_G8c_C1117, false);
            Subscribe(parent, "H3c_C1304", (CCRS_EditMethodsBase edits) => edits.ExternalCatheter_H3c_C1304, false);
            // For the I3 diagnosis checks the code is the bare C-number, without the item prefix
            // that the member name carries. Items I3a to I3f each get three consecutive codes,
            // running from C1305 to C1322, which makes 18 subscriptions in all.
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
            // The I2f and J1 condition checks take one code each, numbered C1387 to C1391 in the
            // order listed.
            Subscribe(parent, "I2f_C1387", (CCRS_EditMethodsBase edits) => edits.Pneumonia_I2f_C1387, false);
            Subscribe(parent, "J1c_C1388", (CCRS_EditMethodsBase edits) => edits.Dehydrated_J1c_C1388, false);
            Subscribe(parent, "J1h_C1389", (CCRS_EditMethodsBase edits) => edits.Fever_J1h_C1389, false);
            Subscribe(parent, "J1j_C1390", (CCRS_EditMethodsBase edits) => edits.InternalBleeding_J1j_C1390, false);
            Subscribe(parent, "J1o_C1391", (CCRS_EditMethodsBase edits) => edits.Vomiting_J1o_C1391, false);
            // Pain intensity, height and weight each have several codes per item: two for J2b and
            // three each for K2a and K2b. Each code is its own Subscribe call with its own member.
            Subscribe(parent, "J2b_C1125", (CCRS_EditMethodsBase edits) => edits.PainIntensity_J2b_C1125, false);
            Subscribe(parent, "J2b_C1351", (CCRS_EditMethodsBase edits) => edits.PainIntensity_J2b_C1351, false);
            Subscribe(parent, "K2a_C1004", (CCRS_EditMethodsBase edits) => edits.Height_K2a_C1004, false);
            Subscribe(parent, "K2a_C1005", (CCRS_EditMethodsBase edits) => edits.Height_K2a_C1005, false);
            Subscribe(parent, "K2a_C1006", (CCRS_EditMethodsBase edits) => edits.Height_K2a_C1006, false);
            Subscribe(parent, "K2b_C1007", (CCRS_EditMethodsBase edits) => edits.Weight_K2b_C1007, false);
            Subscribe(parent, "K2b_C1008", (CCRS_EditMethodsBase edits) => edits.Weight_K2b_C1008, false);
            Subscribe(parent, "K2b_C1009", (CCRS_EditMethodsBase edits) => edits.Weight_K2b_C1009, false);
            Subscribe(parent, "K3a_K3b_C1373", (CCRS_EditMethodsBase edits) => edits.WeightLossGain_K3a_K3b_C1373, false);
            // The K6 intake checks mix single-item codes (K6a_C1149 and K6b_C1151) with a combined
            // code, K6a_K6b_C1353, that is bound to a separate member.
            Subscribe(parent, "K6a_C1149", (CCRS_EditMethodsBase edits) => edits.ParenteralEnteralIntakeCal_K6a_C1149, false);
            Subscribe(parent, "K6a_K6b_C1353", (CCRS_EditMethodsBase edits) => edits.ParenteralEnteralIntakeCal_K6a_K6b_C1353, false);
            Subscribe(parent, "K6b_C1151", (CCRS_EditMethodsBase edits) => edits.ParenteralEnteralIntakeCal_K6b_C1151, false);
            // Ulcer stages M1a to M1d map to one code each, C1152 to C1155 in order.
            Subscribe(parent, "M1a_C1152", (CCRS_EditMethodsBase edits) => edits.StageOneUlcer_M1a_C1152, false);
            Subscribe(parent, "M1b_C1153", (CCRS_EditMethodsBase edits) => edits.StageTwoUlcer_M1b_C1153, false);
            Subscribe(parent, "M1c_C1154", (CCRS_EditMethodsBase edits) => edits.StageThreeUlcer_M1c_C1154, false);
            Subscribe(parent, "M1d_C1155", (CCRS_EditMethodsBase edits) => edits.StageFourUlcer_M1d_C1155, false);
            Subscribe(parent, "M2a_C1156", (CCRS_EditMethodsBase edits) => edits.StageOfPresureUlcer_M2a_C1156, false);
            // M5a appears in two combined codes, once with M5c and once with M5b, and each code is
            // bound to a different member.
            Subscribe(parent, "M5a_M5c_C1268", (CCRS_EditMethodsBase edits) => edits.PressureRelieving_M5a_M5c_C1268, false);
            Subscribe(parent, "M5a_M5b_C1396", (CCRS_EditMethodsBase edits) => edits.PressureRelievingDevices_M5a_M5b_C1396, false);
            Subscribe(parent, "M5e_C1161", (CCRS_EditMethodsBase edits) => edits.UlcerCare_M5e_C1161, false);
            // From O3 through O4f each item is subscribed twice, once with a C10xx code and once
            // with a C11xx code. For example, O4a takes C1011 and C1163, and O4f takes C1016 and
            // C1168.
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
            // All six therapy types follow one pattern: a days code on the A item and three
            // minutes codes on the B item. Speech therapy, for example, uses C1017 for days and
            // C1018, C1170 and C1171 for minutes.
            Subscribe(parent, "P1baA_C1017", (CCRS_EditMethodsBase edits) => edits.SpeechTherapyDays_P1baA_C1017, false);
            Subscribe(parent, "P1baB_C1018", (CCRS_EditMethodsBase edits) => edits.SpeechTherapyMinutes_P1baB_C1018, false);
            Subscribe(parent, "P1baB_C1170", (CCRS_EditMethodsBase edits) => edits.SpeechTherapyMinutes_P1baB_C1170, false);
            Subscribe(parent, "P1baB_C1171", (CCRS_EditMethodsBase edits) => edits.SpeechTherapyMinutes_P1baB_C1171, false);
            Subscribe(parent, "P1bbA_C1019", (CCRS_EditMethodsBase edits) => edits.OccupationalTherapyDays_P1bbA_C1019, false);
            // Occupational therapy lists C1172 before C1020, unlike the other therapy groups; this
            // changes only the order in which the Subscribe calls run.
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
            // The nursing rehab items P3a to P3k take one code each, numbered C1029 to C1039 in
            // item order.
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
            // P7 and P8 carry on that numbering with C1042 and C1043.
            Subscribe(parent, "P7_C1042", (CCRS_EditMethodsBase edits) => edits.PhysicianVisits_P7_C1042, false);
            Subscribe(parent, "P8_C1043", (CCRS_EditMethodsBase edits) => edits.PhysicianOrders_P8_C1043, false);
            // The remaining codes do not follow section order (R2b, U4 and U5, then R4), and the
            // calls run in the order listed.
            Subscribe(parent, "R2b_C1182", (CCRS_EditMethodsBase edits) => edits.DateAssessmentSignedComplete_R2b_C1182, false);
            Subscribe(parent, "U4_C1332", (CCRS_EditMethodsBase edits) => edits.AmountMedication_U4_C1332, false);
            Subscribe(parent, "U5_C1185", (CCRS_EditMethodsBase edits) => edits.PRN_NumberOfDoses_U5_C1185, false);
            Subscribe(parent, "R4_C1364", (CCRS_EditMethodsBase edits) => edits.DischargeDate_R4_C1364, false);
		}
	
		private void LastName(IEdits parent)
		{  
		}
	
		private void MiddleName(IEdits parent)
		{  
		}
	
		private void FirstName(IEdits parent)
		{  
		}
	
		private void MaidenName(IEdits parent)
		{  
		}
	
		private void NursingArea(IEdits parent)
		{  
		}
	
		private void RoomNumber(IEdits parent)
		{  
		}
	
		/// <summary>
		/// Attaches only the four assessment reference date checks to the given parent. These are
		/// the same code and member pairs that AssessmentType_QA also subscribes.
		/// </summary>
		private void AssessmentDate_A3(IEdits parent)
		{
            Subscribe(parent, "A3_C1269", (CCRS_EditMethodsBase edits) => edits.AssessmentReferenceDate_C1269, false);
            Subscribe(parent, "A3_C1270", (CCRS_EditMethodsBase edits) => edits.AssessmentReferenceDate_C1270, false);
            Subscribe(parent, "A3_C1403", (CCRS_EditMethodsBase edits) => edits.AssessmentReferenceDate_C1403, false);
            Subscribe(parent, "A3_C1407", (CCRS_EditMethodsBase edits) => edits.AssessmentReferenceDate_C1407, false);
		}
	
		private void NextAssessmentDate(IEdits parent)
		{  
		}
	
		private void MaritalStatus(IEdits parent)
		{  
		}
	
		/// <summary>
		/// Subscribes a single check to parent: code AB1_C1294, which selects
		/// AdmissionReEntryDate_AB1_C1294.
		/// </summary>
		private void ChartNumber(IEdits parent)
		{
            Subscribe(parent, "AB1_C1294", (CCRS_EditMethodsBase edits) => edits.AdmissionReEntryDate_AB1_C1294, false);
		}
	
		/// <summary>
		/// Subscribes a single check to parent: code A6b_C1000, which selects
		/// HealthRegisterNumber_A6b_C1000.
		/// </summary>
		private void RegisterNumber(IEdits parent)
		{
            Subscribe(parent, "A6b_C1000", (CCRS_EditMethodsBase edits) => edits.HealthRegisterNumber_A6b_C1000, false);
		}
	
		private void FixChartNumber(IEdits parent)
		{  
		}
	
		private void RegionPatientID(IEdits parent)
		{  
		}
	}
}
