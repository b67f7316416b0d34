/*
 * Builds the rule group for item A1. The constructor creates one new object of each listed rule
 * class, gives each the same module and a false flag, and passes it to the inherited Include in
 * the order written. The class keeps no fields of its own, so any state the rules share reaches
 * them through the module object they all receive. Many of these rule classes also appear in other
 * groups, such as the admit-date, BB7 and BB8 groups. Changing one rule class therefore changes
 * every group that includes it.
 */
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
    public class MHRS_A1_Edits : cEdits
    {
		public MHRS_A1_Edits( IModule module)
		{
			// Each call makes a fresh object with new, so no two entries here share a rule
			// instance, even when the same class is listed more than once.
			Include(new MHRS_DateStayBegan_CC1_000490(module, false));
			Include(new MHRS_AssessmentRefDate_A1_001100(module, false));
			Include(new MHRS_AssessmentReferenceDate_A1_001430(module, false));
			Include(new MHRS_AssessmentReferenceDate_A1_001461(module, false));
			Include(new MHRS_DaysAwayBedComb_X130_001900(module, false));
			Include(new MHRS_DaysAwayFromBedPreviousFiscalYear_X131_002700(module, false));
			Include(new MHRS_DaysAwayFromBedPreviousFiscalYear_X131_002570(module, false));
			Include(new MHRS_DaysAwayFromBedPreviousFiscalYear_X131_002590(module, false));
			Include(new MHRS_DaysAwayFromBedPreviousFiscalYear_X131_002600(module, false));
			Include(new MHRS_DaysAwayFromBedPreviousFiscalYear_X131_002560(module, false));
			Include(new MHRS_DaysInAlternativeLevelOfCare_X75_001671(module, false));
			Include(new MHRS_DaysInAlternativeLevelOfCare_X75_001675(module, false));
			Include(new MHRS_TotalDaysAwayBed_X130_001130(module, false));
			Include(new MHRS_TotalDaysAwayBed_X130_001890(module, false));
			Include(new MHRS_DischargeHomeCareServices_X141_003140(module, false));
			// The S and D variants that share a number (003160 to 003200) are separate classes, so
			// each variant is included on its own line.
			Include(new MHRS_SchizophreniaPrimaryDiagnosis_X160S_003160(module, false));
			Include(new MHRS_SchizophreniaPrimaryDiagnosis_X160D_003160(module, false));
			Include(new MHRS_SchizophreniaPrimaryDiagnosis_X160_003260_A(module, false));
			Include(new MHRS_SchizophreniaPrimaryDiagnosis_X160_003260_B(module, false));
			Include(new MHRS_LongActingInjectableMedication_X161S_003170(module, false));
			Include(new MHRS_TreatmentResistant_X162S_003180(module, false));
			Include(new MHRS_TreatmentWithClozapine_X163S_003190(module, false));
			Include(new MHRS_CarePlanSent_X164D_003200(module, false));
			Include(new MHRS_LongActingInjectableMedication_X161D_003170(module, false));
			Include(new MHRS_TreatmentResistant_X162D_003180(module, false));
			Include(new MHRS_TreatmentWithClozapine_X163D_003190(module, false));
			Include(new MHRS_CarePlanSent_X164S_003200(module, false));
			Include(new MHRS_LongActingInjectableMedication_X161_003210(module, false));
			Include(new MHRS_TreatmentResistant_X162_003220(module, false));
			Include(new MHRS_TreatmentWithClozapine_X163_003230(module, false));
			Include(new MHRS_CarePlanSent_X164_003240(module, false));
			// The 000270 rule is also included by the admit-date group, so both groups construct
			// their own copy of it.
			Include(new MHRS_AssessmentRefDate_A1_000270(module, false));
			Include(new MHRS_SchizophreniaPrimaryDiagnosis_X160_003250(module, false));
			Include(new MHRS_SchizophreniaPrimaryDiagnosis_X160_003260_A(module, false));
			Include(new MHRS_SchizophreniaPrimaryDiagnosis_X160_003260_B(module, false));
			Include(new MHRS_LongActingInjectableMedication_X161_003270(module, false));
			Include(new MHRS_LongActingInjectableMedication_X161_003280(module, false));
			Include(new MHRS_TreatmentResistant_X162_003290(module, false));
			Include(new MHRS_TreatmentResistant_X162_003300(module, false));
			Include(new MHRS_TreatmentWithClozapine_X163_003310(module, false));
			Include(new MHRS_TreatmentWithClozapine_X163_003320(module, false));
			Include(new MHRS_CarePlanSent_X164_003330(module, false));
			Include(new MHRS_CarePlanSent_X164_003340(module, false));
			// These last four are the same two BB7 and two BB8 rules that every BB7 and BB8 group
			// includes.
			Include(new MHRS_IndigenousIdentity_BB7_00960(module, false));
			Include(new MHRS_IndigenousIdentity_BB7_00961(module, false));
			Include(new MHRS_RacializedGroup_BB8_00962(module, false));
			Include(new MHRS_RacializedGroup_BB8_00963(module, false));
		}
    }
}
