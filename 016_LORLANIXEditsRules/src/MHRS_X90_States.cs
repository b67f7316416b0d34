/*
 * Builds the rule set for the X90 state. X90 comes first and X130, VisitDate and DischargeDate
 * come next, followed by the field rules A2 through Q3, and the list ends with the GAF score and
 * schizophrenia primary diagnosis rules. The one IModule given to the constructor is handed to
 * every rule. Apart from the order of its first four rules, the list is the same as in
 * MHRS_X130_States and MHRS_DischargeDate_States.
 */
using LORLANIX.ClassInterfaces;
namespace LORLANIX.EditsRules;

public class MHRS_X90_States : cStates
{
	/// <summary>
	/// Every call builds fresh instances of all the rules, so sets built from one module hold
	/// separate rule objects and share only the module.
	/// </summary>
	public MHRS_X90_States(IModule module)
	{
		// The set's own rule goes first. MHRS_X131_States,
		// MHRS_X141_DischargedWithSupportReferral_States and the X8 sets instead begin with X90,
		// VisitDate, DischargeDate and X130 in that order.
		Include(new MHRS_X90(module));
		Include(new MHRS_X130(module));
		Include(new MHRS_VisitDate(module));
		Include(new MHRS_DischargeDate(module));
		// The block from A2 to the end appears in the same order in two other state files. A rule
		// added or removed here for all of them must be changed in each file.
		Include(new MHRS_A2(module));
		Include(new MHRS_A4a(module));	                          //A4a-Homeless
		Include(new MHRS_A4b(module));	                          //A4b-At Risk (Current)
		Include(new MHRS_A4c(module));	                          //A4c-At Risk (Previous)
		Include(new MHRS_A4d(module));	                          //A4d-Unstable
		Include(new MHRS_C4a(module));	                          //C4a-HousingIndAppStatus
		Include(new MHRS_C4b(module));
        Include(new MHRS_C4c(module));
        Include(new MHRS_C4d(module));
        Include(new MHRS_C5(module));
		Include(new MHRS_C6(module));
		Include(new MHRS_F4(module));
		Include(new MHRS_G3(module));		                      //G3-Gender
		Include(new MHRS_G4(module));		                      //G4-Other Gender Identity
		Include(new MHRS_H1(module));		                      //H1-Sexual Orientation
		Include(new MHRS_H2(module));		                      //H2-Other Sexual Orientation
        // I1a to I1q are seventeen consecutive rules, and I2a to I2g follow them.
        Include(new MHRS_I1a(module));	                          //I1a–I1o-Racialized Group
		Include(new MHRS_I1b(module));
		Include(new MHRS_I1c(module));
		Include(new MHRS_I1d(module));
		Include(new MHRS_I1e(module));
		Include(new MHRS_I1f(module));
		Include(new MHRS_I1g(module));
		Include(new MHRS_I1h(module));
		Include(new MHRS_I1i(module));
		Include(new MHRS_I1j(module));
		Include(new MHRS_I1k(module));
		Include(new MHRS_I1l(module));
		Include(new MHRS_I1m(module));
		Include(new MHRS_I1n(module));
		Include(new MHRS_I1o(module));
		Include(new MHRS_I1p(module));
		Include(new MHRS_I1q(module));
		Include(new MHRS_I2a(module));
		Include(new MHRS_I2b(module));
		Include(new MHRS_I2c(module));
		Include(new MHRS_I2d(module));
		Include(new MHRS_I2e(module));
		Include(new MHRS_I2f(module));
		Include(new MHRS_I2g(module));
		Include(new MHRS_I3(module));		                      //I3-Racialized Group
		Include(new MHRS_I4(module));
		Include(new MHRS_I5(module));
		// I6aa and I6ab are two separate rule classes, and both come before I6b.
		Include(new MHRS_I6aa(module));		                      //I6aa-Language
		Include(new MHRS_I6ab(module));
		Include(new MHRS_I6b(module));		                      //I6b-Has Trouble Communicating
		Include(new MHRS_I7a(module));		                      //I7-Need for an ASL Interpreter
		Include(new MHRS_I8a(module));		                      //I8a-Immigrate/Immigrant
		Include(new MHRS_I8b(module));		                      //I8b-Refugee
		Include(new MHRS_I9(module));		                      //I9-CountryOfOrigin
		Include(new MHRS_I10(module));		                      //I10-CountryOfOrigin
		Include(new MHRS_J3a(module));		                      //J3a–Adopted Guardian
		Include(new MHRS_J3b(module));		                      //J3b
		Include(new MHRS_K5(module));		                      //K5-Self-Reported Disabilities
		Include(new MHRS_K6(module));		                      //K6–Other – Please Specify:
		// The L block covers L1a–L1h, L2a–L2d, L3a–L3d and L4a–L4l, with L5 and L6 after them.
		Include(new MHRS_L1a(module));	                          //L1a–L4o-Education
		Include(new MHRS_L1b(module));
		Include(new MHRS_L1c(module));
		Include(new MHRS_L1d(module));
		Include(new MHRS_L1e(module));
		Include(new MHRS_L1f(module));
		Include(new MHRS_L1g(module));
		Include(new MHRS_L1h(module));
		Include(new MHRS_L2a(module));
		Include(new MHRS_L2b(module));
		Include(new MHRS_L2c(module));
		Include(new MHRS_L2d(module));
		Include(new MHRS_L3a(module));
		Include(new MHRS_L3b(module));
		Include(new MHRS_L3c(module));
		Include(new MHRS_L3d(module));
		Include(new MHRS_L4a(module));
		Include(new MHRS_L4b(module));
		Include(new MHRS_L4c(module));
		Include(new MHRS_L4d(module));
		Include(new MHRS_L4e(module));
		Include(new MHRS_L4f(module));
		Include(new MHRS_L4g(module));
		Include(new MHRS_L4h(module));
		Include(new MHRS_L4i(module));
		Include(new MHRS_L4j(module));
		Include(new MHRS_L4k(module));
		Include(new MHRS_L4l(module));
		Include(new MHRS_L5(module));		                      //L5-Mark Confirm Education Level
		Include(new MHRS_L6(module));		                      //L6–Education at Discharge
		// Six M1 rules and four M2 rules come before M3, M4a and M4b.
		Include(new MHRS_M1a(module));	                          //M1a–M4b-Employment
		Include(new MHRS_M1b(module));
		Include(new MHRS_M1c(module));
		Include(new MHRS_M1d(module));
		Include(new MHRS_M1e(module));
		Include(new MHRS_M1f(module));
		Include(new MHRS_M2a(module));
		Include(new MHRS_M2b(module));
		Include(new MHRS_M2c(module));
		Include(new MHRS_M2d(module));
		Include(new MHRS_M3(module));		                      //M3–At Admission
		Include(new MHRS_M4a(module));		                      //M4a–At Admission
		Include(new MHRS_M4b(module));		                      //M4b–Hours Worked
		// Ten N rules follow: two N1, four N2, three N3 and N4.
		Include(new MHRS_N1a(module));		                      //N1a–N1b-Velocity Current / Previously
		Include(new MHRS_N1b(module));
		Include(new MHRS_N2a(module));		                      //N2a–N3c-Velocity Current
		Include(new MHRS_N2b(module));
		Include(new MHRS_N2c(module));
		Include(new MHRS_N2d(module));
        Include(new MHRS_N3a(module));
		Include(new MHRS_N3b(module));
		Include(new MHRS_N3c(module));
		Include(new MHRS_N4(module));		                      //N4-Patient and Family Status
		Include(new MHRS_O1(module));		                      //O1-Velocity Current Year
		Include(new MHRS_O3(module));		                      //O3-Velocity Current Year
		// O4a–O4d and O6a–O6c are the multi-part O groups, while O1, O3 and O5 are single rules.
		Include(new MHRS_O4a(module));	                          //O4a–O4d-Non-Velocity
		Include(new MHRS_O4b(module));
		Include(new MHRS_O4c(module));
		Include(new MHRS_O4d(module));
		Include(new MHRS_O5(module));		                      //O5-Sustainable Income Type
		Include(new MHRS_O6a(module));	                          //O6a–O6c-Current Source of Financial Support
		Include(new MHRS_O6b(module));
		Include(new MHRS_O6c(module));
		Include(new MHRS_P2a(module));	                          //P2a–P2b-Reasons for Discharge
		Include(new MHRS_P2b(module));
		Include(new MHRS_P4(module));		                      //P4-Primary Reason for Discharge
		// Q2 and Q3 close the lettered field rules, and the two rules below follow them.
		Include(new MHRS_Q2(module));		                      //Q2-Velocity Readmission
		Include(new MHRS_Q3(module));		                      //Q3-Secondary Mental Health Disorder

		// The GAF score rule and X160 come last. X161–X164 are left to the X160 family of state
		// sets.
		Include(new MHRS_Q4_GafScore(module));
		Include(new MHRS_X160_SchizophreniaPrimaryDiagnosis(module));
	}
}
