/*
 * Builds one cEdits collection in its constructor by creating a rule object for each edit and
 * handing it to the inherited Include method, each time with the same module. The rules cover the
 * intervention location, the out-of-hospital indicator and institution number, episode start and
 * end times, the pre-admit flag, province-specific anaesthetist and provider number checks, joint
 * identifier and revision reason, and joint side, cement and component details. Every rule is
 * given the module plus a flag. The flag is true for the two diagnosis prefix rules, one BC
 * anaesthetist rule and every 20_xx rule, and false for all the others.
 */
using LORLANIX.Utility;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	/// <summary>
	/// Inherits cEdits class for runtime edit execution
	/// </summary>	
	public class DAD_OOHIndicator_Edits : cEdits
	{
		/// <summary>
		///  Constructor method declared to initialize edit run variables
		/// </summary>
		/// <param name="module">cModule, application module object corresponding to DAD</param>
		public DAD_OOHIndicator_Edits(IModule module)
		{
			// Add all edits for autocoding and append with validation edits

			Include(new DAD_DiagnosisPrefix_10_01_54(module, true));
			Include(new DAD_DiagnosisPrefix_10_01_55(module, true));
			Include(new DAD_InterventionLocation_11_10_16(module, false));
			Include(new DAD_OutOfHospitalIndicator_11_13_52(module, false));
			Include(new DAD_OutOfHospitalIndicator_11_13_51(module, false));
			Include(new DAD_OutOfHospitalIndicator_11_13_05_A(module, false));
			Include(new DAD_OutOfHospitalIndicator_11_13_05_B(module, false));
			Include(new DAD_OOHInstitutionNumber_11_14_16(module, false));
			Include(new DAD_OOHInstitutionNumber_11_14_05_C(module, false));
			Include(new DAD_EpisodeStartTime_11_17_16(module, false));
			Include(new DAD_EpisodeEndDate_11_18_16(module, false));
			Include(new DAD_EpisodeEndTime_11_19_16(module, false));
			// Only the D variant of the pre-admit flag rule is added here, while
			// DAD_PreAdmitFlag_Edits includes variants A to F.
			Include(new DAD_InterventionPreAdmitFlag_11_20_05_D(module, false));
			Include(new DAD_ON_Anaesthetist_11_11_16(module, false)); // Ontario
			Include(new DAD_BC_Anaesthetist_11_11_16_NEW(module, false)); // BC
			// This BC anaesthetist rule gets the flag set to true, unlike the _NEW rule on the
			// line before it, so the two BC rules are not built alike.
			Include(new DAD_BC_Anaesthetist_11_11_16(module, true)); // BC
			// Provider number and anaesthetist rules for the same province are listed next to each
			// other. Only Manitoba and Newfoundland and Labrador have both kinds here.
			Include(new DAD_MB_InterventionProviderNumber_11_06_54(module, false)); // Manitoba
			Include(new DAD_MB_Anaesthetist_11_11_16(module, false));// Manitoba
			Include(new DAD_SK_InterventionProviderNumber_11_06_54(module, false)); // SK
			Include(new DAD_NL_InterventionProviderNumber_11_06_54(module, false)); // Newfoundland and Labrador
			Include(new DAD_NL_Anaesthetist_11_11_16(module, false));// Newfoundland and Labrador
			Include(new DAD_NS_InterventionProviderNumber_11_06_54(module, false));	// Nova Scotia
			Include(new DAD_NB_InterventionProviderNumber_11_06_54(module, false));	// New Brunswick
			Include(new DAD_BC_InterventionProviderNumber_11_06_54_2015(module, false));// British Columbia
			Include(new DAD_YT_InterventionProviderNumber_11_06_54(module, false));    // YT
			Include(new DAD_NT_InterventionProviderNumber_11_06_54(module, false));	// NT
			// The province-limited joint identifier rules come first, followed by the general
			// 11_22 variants.
			Include(new DAD_ON_InterventionJointIdentifier_11_22_50(module, false)); // Ontario and Manitoba
			Include(new DAD_MB_InterventionJointIdentifier_11_22_50(module, false)); // Ontario and Manitoba
            Include(new DAD_NS_InterventionJointIdentifier_11_22_50(module, false)); // Nova Scotia only
            Include(new DAD_InterventionJointIdentifier_11_22_16(module, false));
			Include(new DAD_InterventionJointIdentifier_11_22_05_A(module, false));
			Include(new DAD_InterventionJointIdentifier_11_22_05_B(module, false));
			Include(new DAD_InterventionJointIdentifier_11_22_05_C(module, false));
			Include(new DAD_InterventionJointIdentifier_11_22_16_B(module, false));
			Include(new DAD_InterventionJointIdentifier_11_22_16_C(module, false));
			Include(new DAD_InterventionJointIdentifier_11_22_16_D(module, false));
			Include(new DAD_InterventionJointIdentifier_11_22_16_E(module, false));
			Include(new DAD_RevisionReason_11_23_05_A(module, false));
			Include(new DAD_RevisionReason_11_23_16(module, false));
			Include(new DAD_RevisionReason_11_23_05_B(module, false));
			// Every 20_xx rule from here through the component rules is created with the flag set
			// to true, the same as the diagnosis prefix rules at the top.
			Include(new DAD_JointIdentifier_20_01_05_B(module, true));
			Include(new DAD_JointIdentifier_20_01_05_C(module, true));
			Include(new DAD_JointIdentifier_20_01_05_D(module, true));
			Include(new DAD_JointIdentifier_20_01_05_E(module, true));
			Include(new DAD_JointIdentifier_20_01_05_F(module, true));
			Include(new DAD_JointIdentifier_20_01_05_G(module, true));
			Include(new DAD_Side_20_02_05_B(module, true));
			Include(new DAD_Side_20_02_05_C(module, true));
			Include(new DAD_Side_20_02_05_D(module, true));
			Include(new DAD_Side_20_02_05_E(module, true));
			Include(new DAD_Side_20_02_05_F(module, true));
			Include(new DAD_Side_20_02_05_G(module, true));
			Include(new DAD_Side_20_02_16_A(module, true));
			Include(new DAD_Side_20_02_16_B(module, true));
			Include(new DAD_CementStickerInfo_20_03_16_B(module, true));
			Include(new DAD_Component_20_07_05_D(module, true));
			Include(new DAD_Component_20_07_05_E(module, true));
			Include(new DAD_Component_20_07_16_B(module, true));
			Include(new DAD_Component_20_07_05_F(module, true));
			Include(new DAD_Component_20_07_05_G(module, true));
			Include(new DAD_Component_20_07_05_H(module, true));
			Include(new DAD_Component_20_07_05_I(module, true));
			Include(new DAD_Component_20_07_05_J(module, true));
			Include(new DAD_Component_20_07_05_K(module, true));
			Include(new DAD_Component_20_07_05_L(module, true));
			// These two rule classes also appear in other edit sets in this project, such as
			// DAD_LocationCode_Edits and DAD_OOHInstitution_Edits, so each collection makes its
			// own separate instance.
			Include(new DAD_EpisodeStartDate_11_01_05(module, false));
			Include(new DAD_OOHInstitutionNumber_11_14_52(module, false));
		}
    }
}
