/*
 * Builds the admit-date rule group. Each listed rule gets the same module and a false flag and is
 * passed to Include in order, so every rule that depends on this date is gathered in one set.
 */
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
    public class MHRS_AdmitDate_Edits : cEdits
    {
		public MHRS_AdmitDate_Edits( IModule module)
		{
			// Many of these classes are also included by other groups. The A1 group shares 000490,
			// 001900, 002590, 002600, 001675 and 000270, and the BB2 and DD6 groups share 001550.
			// A change to any of these classes affects those groups too.
			Include(new MHRS_BirthDate_BB2_000440(module, false));
			Include(new MHRS_DateStayBegan_CC1_000490(module, false));
			Include(new MHRS_InformalSupport_BB2_000450(module, false));
			Include(new MHRS_DateStayBegan_CC1_001170(module, false));
			Include(new MHRS_DischDate_X80_000851(module, false));
			Include(new MHRS_DaysAwayBedComb_X130_001900(module, false));
			Include(new MHRS_DaysAwayBedComb_X130_001910(module, false));
			Include(new MHRS_DSM5_ProvisionalDiagnosticCategory_Q1v_002890(module, false));
			Include(new MHRS_DaysAwayFromBedPreviousFiscalYear_X131_002680(module, false));
			Include(new MHRS_DaysAwayFromBedPreviousFiscalYear_X131_002690(module, false));
			Include(new MHRS_DaysAwayFromBedPreviousFiscalYear_X131_002590(module, false));
			Include(new MHRS_DaysAwayFromBedPreviousFiscalYear_X131_002600(module, false));
			Include(new MHRS_DSM5_CodeA_Q2a_000401(module, false));
			Include(new MHRS_DaysInAlternativeLevelOfCare_X75_001675(module, false));
			Include(new MHRS_DischDate_X80_001150(module, false));
			Include(new MHRS_DateArrivedOnInpatientUnitFromED_X8c_002140(module, false));
			Include(new MHRS_AssessmentRefDate_A1_000270(module, false));
			Include(new MHRS_AgeAtFirstHospitalization_DD6_001550(module, false));
		}
    }
}
