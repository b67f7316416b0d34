#pragma warning disable 1591, 0108

namespace LORLANIX.EditsRules
{
	using LORLANIX.Common;
	using LORLANIX.ClassInterfaces;
	using LORLANIX.Utility;
	using System.Windows.Forms;

	public partial class Mhrs_EditsFactory : IEditsFactory
	{
		/// <summary>
		/// Subscribes fourteen keys in four runs: the two plain X160 keys, then four keys ending in
		/// _7, four ending in _5 and four ending in _q2a, in that order.
		/// </summary>
		private void X160(IEdits parent)
		{
			// A lambda is passed rather than the member's value, so
			// edits.SchizophreniaPrimaryDiagnosis_X160_02700 is read only when Subscribe's code
			// invokes the selector on an edits object it supplies, not when X160 runs.
			Subscribe(
				parent,
				"X160_02700",
				(edits) => edits.SchizophreniaPrimaryDiagnosis_X160_02700,
				false);
			Subscribe(
				parent,
				"X160_02710",
				(edits) => edits.SchizophreniaPrimaryDiagnosis_X160_02710,
				false);
			// The _7 run covers the X161 to X164 key prefixes. The _5 and _q2a runs below repeat
			// those four prefixes with other keys and other members.
			Subscribe(
				parent,
				"X161_02720_7",
				(edits) => edits.LongActingInjectableMedication_X161_02720,
				false);
			Subscribe(
				parent,
				"X162_02740_7",
				(edits) => edits.TreatmentResistant_X162_02740,
				false);
			Subscribe(
				parent,
				"X163_02760_7",
				(edits) => edits.TreatmentWithClozapine_X163_02760,
				false);
			Subscribe(
				parent,
				"X164_02780_7",
				(edits) => edits.CarePlanSent_X164_02780,
				false);
			// These four _5 keys, together with X160_02700, form the set that X80, X90 and X130
			// also subscribe. Those methods carry their own lambdas, so changing a selector here
			// leaves their copies unchanged.
			Subscribe(
				parent,
				"X161_02730_5",
				(edits) => edits.LongActingInjectableMedication_X161_02730,
				false);
			Subscribe(
				parent,
				"X162_02750_5",
				(edits) => edits.TreatmentResistant_X162_02750,
				false);
			Subscribe(
				parent,
				"X163_02770_5",
				(edits) => edits.TreatmentWithClozapine_X163_02770,
				false);
			Subscribe(
				parent,
				"X164_02790_5",
				(edits) => edits.CarePlanSent_X164_02790,
				false);
			// The key text and the member name are separate literals, so renaming a member does
			// not change the key string it is registered under.
			Subscribe(
				parent,
				"X161_02800_q2a",
				(edits) => edits.LongActingInjectableMedication_X161_2800,
				false);
			Subscribe(
				parent,
				"X162_02810_q2a",
				(edits) => edits.TreatmentResistant_X162_02810,
				false);
			Subscribe(
				parent,
				"X163_02820_q2a",
				(edits) => edits.TreatmentResistant_X163_02820,
				false);
			Subscribe(
				parent,
				"X164_02830_q2a",
				(edits) => edits.CarePlanSent_X164_02830,
				false);
		}


		/// <summary>
		/// Has no body, like each method from here through IsFile. parent is never read, so a call
		/// has no effect whatever is passed, null included.
		/// </summary>
		private void SignOffQ(IEdits parent)
		{	
		}

		private void SignDateQ(IEdits parent)
		{	
		}

		private void SignCoderQ(IEdits parent)
		{	
		}

		private void R1(IEdits parent)
		{	
		}

		private void SignOffR(IEdits parent)
		{	
		}

		private void SignDateR(IEdits parent)
		{	
		}

		private void SignCoderR(IEdits parent)
		{	
		}

		private void MedOccCount(IEdits parent)
		{
		}

		private void MedOccurrence(IEdits parent)
		{
		}

		private void X70(IEdits parent)
		{
		}

		private void R2b(IEdits parent)
		{
		}

		private void R2c(IEdits parent)
		{
		}

		private void R2d(IEdits parent)
		{
		}

		private void R2e(IEdits parent)
		{
		}

		private void R2f(IEdits parent)
		{
		}

		private void X1_MD(IEdits parent)
		{
		}

		private void X2_MD(IEdits parent)
		{	
		}

		private void IsFile(IEdits parent)
		{	
		}

		/// <summary>
		/// Subscribes the two X8b keys that X8B also subscribes, plus X9a_002290, which no other
		/// method in this file subscribes.
		/// </summary>
		private void X8A(IEdits parent)
		{
			Subscribe(
				parent,
				"X8b_002090",
				(edits) => edits.ArrivedInpatientUnitFromED_X8b_002090,
				false);
			Subscribe(
				parent,
				"X8b_002100",
				(edits) => edits.ArrivedInpatientUnitFromED_X8b_002100,
				false);
			Subscribe(
				parent,
				"X9a_002290",
				(edits) => edits.ForensicStatusAdmit_X9a_002290,
				false);
				
		}

		/// <summary>
		/// Shares X8b_002090 and X8b_002100 with X8A, and X8c_002110, X8c_002120 and X8c_002370
		/// with X8C. X9b_002300 is the only key unique to this method.
		/// </summary>
		private void X8B(IEdits parent)
		{
			Subscribe(
				parent,
				"X8b_002090",
				(edits) => edits.ArrivedInpatientUnitFromED_X8b_002090,
				false);
			Subscribe(
				parent,
				"X8b_002100",
				(edits) => edits.ArrivedInpatientUnitFromED_X8b_002100,
				false);

			Subscribe(
				parent,
				"X8c_002110",
				(edits) => edits.DateArrivedInpatientUnitFromED_X8c_002110,
				false);
			Subscribe(
				parent,
				"X8c_002120",
				(edits) => edits.DateArrivedInpatientUnitFromED_X8c_002120,
				false);
			Subscribe(
				parent,
				"X9b_002300",
				(edits) => edits.ForensicStatusAssessment_X9b_002300,
				false);
			Subscribe(
				parent,
				"X8c_002370",
				(edits) => edits.DateArrivedInpatientUnitFromED_X8c_002370,
				false);
		}



		/// <summary>
		/// Subscribes five X8c keys. X8c_002130 is also subscribed by X80. X8c_002140 selects a
		/// member spelled DateArrivedOnInpatientUnitFromED, so a search on the other four members'
		/// name will not find it.
		/// </summary>
		private void X8C(IEdits parent)
		{
			Subscribe(
				parent,
				"X8c_002110",
				(edits) => edits.DateArrivedInpatientUnitFromED_X8c_002110,
				false);
			Subscribe(
				parent,
				"X8c_002120",
				(edits) => edits.DateArrivedInpatientUnitFromED_X8c_002120,
				false);
			
			Subscribe(
				parent,
				"X8c_002130",
				(edits) => edits.DateArrivedInpatientUnitFromED_X8c_002130,
				false);
			Subscribe(
				parent,
				"X8c_002370",
				(edits) => edits.DateArrivedInpatientUnitFromED_X8c_002370,
				false);
			Subscribe(
				parent,
				"X8c_002140",
				(edits) => edits.DateArrivedOnInpatientUnitFromED_X8c_002140,
				false);
		}

		/// <summary>
		/// Both keys select DaysInAlternativeLevelOfCare members, and no other method in this file
		/// subscribes either key.
		/// </summary>
		private void X75(IEdits parent)
		{
			Subscribe(
				parent,
				"X75_001671",
				(edits) => edits.DaysInAlternativeLevelOfCare_X75_001671,
				false);
			Subscribe(
				parent,
				"X75_001675",
				(edits) => edits.DaysInAlternativeLevelOfCare_X75_001675,
				false);

		}

		/// <summary>
		/// Subscribes seventeen keys, and the set reaches well past X80 names: X130, X131, X8c,
		/// Q1v, Q2a and A1 keys are registered here too, followed by the X160 _5 set.
		/// </summary>
		private void X80(IEdits parent)
		{
			Subscribe(
				parent,
				"X80_001150",
				(edits) => edits.DischDate_X80_001150,
				false);

			Subscribe(
				parent,
				"X80_000851",
				(edits) => edits.DischDate_X80_000851,
				false);
			Subscribe(
				parent,
				"X130_001910",
				(edits) => edits.DaysAwayBedComb_X130_001910,
				false);
			Subscribe(
				parent,
				"X8c_002130",
				(edits) => edits.DateArrivedInpatientUnitFromED_X8c_002130,
				false);
				Subscribe(
				parent,
				"Q1v_002890",
				(edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1v_002890,
				false);
			Subscribe(
				parent,
				"X131_002680",
				(edits) => edits.DaysAwayFromBedPreviousFiscalYear_X131_002680,
				false);
			Subscribe(
				parent,
				"X131_002690",
				(edits) => edits.DaysAwayFromBedPreviousFiscalYear_X131_002690,
				false);
			Subscribe(
				parent,
				"X131_002700",
				(edits) => edits.DaysAwayFromBedPreviousFiscalYear_X131_002700,
				false);
			Subscribe(
				parent,
				"X131_002710",
				(edits) => edits.DaysAwayFromBedPreviousFiscalYear_X131_002710,
				false);
			Subscribe(
				parent,
				"Q2a_000401",
				(edits) => edits.DSM5_CodeA_Q2a_000401,
				false);
			// X80 registers X130_20045, while X130 registers X130_20044. Each selects its own
			// TotalDaysAwayBed member.
			Subscribe(
				parent,
				"X130_20045",
				(edits) => edits.TotalDaysAwayBed_X130_20045,
				false);
			Subscribe(
				parent,
				"X160_02700",
				(edits) => edits.SchizophreniaPrimaryDiagnosis_X160_02700,
				false);
			Subscribe(
				parent,
				"X161_02730_5",
				(edits) => edits.LongActingInjectableMedication_X161_02730,
				false);
			Subscribe(
				parent,
				"X162_02750_5",
				(edits) => edits.TreatmentResistant_X162_02750,
				false);
			Subscribe(
				parent,
				"X163_02770_5",
				(edits) => edits.TreatmentWithClozapine_X163_02770,
				false);
			Subscribe(
				parent,
				"X164_02790_5",
				(edits) => edits.CarePlanSent_X164_02790,
				false);
			// A1_000270 is subscribed only here, after the X160 _5 set.
			Subscribe(
				parent,
				"A1_000270",
				(edits) => edits.AssessmentRefDate_A1_000270,
				false);

		}

		/// <summary>
		/// Ten keys. The assessment-reason, Q1v and Q2a keys and the closing X160_02700 plus _5 run
		/// are also subscribed by X80 and X130, and in each of them the _5 run follows X160_02700
		/// in the same order.
		/// </summary>
		private void X90(IEdits parent)
		{
			// P5_000771 and X90_001810 are subscribed only by this method.
			Subscribe(
				parent,
				"P5_000771",
				(edits) => edits.DischTo_P5_000771,
				false);
			Subscribe(
				parent,
				"X90_001810",
				(edits) => edits.DischReason_X90_001810,
				false);
			Subscribe(
				parent,
				"A2_000111",
				(edits) => edits.AssessmentReason_A2_000111,
				false);
			Subscribe(
				parent,
				"Q1v_002890",
				(edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1v_002890,
				false);
			Subscribe(
				parent,
				"Q2a_000401",
				(edits) => edits.DSM5_CodeA_Q2a_000401,
				false);
			Subscribe(
				parent,
				"X160_02700",
				(edits) => edits.SchizophreniaPrimaryDiagnosis_X160_02700,
				false);
			Subscribe(
				parent,
				"X161_02730_5",
				(edits) => edits.LongActingInjectableMedication_X161_02730,
				false);
			Subscribe(
				parent,
				"X162_02750_5",
				(edits) => edits.TreatmentResistant_X162_02750,
				false);
			Subscribe(
				parent,
				"X163_02770_5",
				(edits) => edits.TreatmentWithClozapine_X163_02770,
				false);
			Subscribe(
				parent,
				"X164_02790_5",
				(edits) => edits.CarePlanSent_X164_02790,
				false);

		}

		/// <summary>
		/// Nineteen keys, including seven of the nine keys that X131 subscribes. It leaves out
		/// X131_002700 and X131_002570.
		/// </summary>
		private void X130(IEdits parent)
		{
			Subscribe(
				parent,
				"X80_000851",
				(edits) => edits.DischDate_X80_000851,
				false);
			Subscribe(
				parent,
				"A2_000111",
				(edits) => edits.AssessmentReason_A2_000111,
				false);
			// X130_001900 is subscribed only here, while X130_001910 is shared with X80.
			Subscribe(
				parent,
				"X130_001900",
				(edits) => edits.DaysAwayBedComb_X130_001900,
				false);
			Subscribe(
				parent,
				"X130_001910",
				(edits) => edits.DaysAwayBedComb_X130_001910,
				false);
			Subscribe(
				parent,
				"X131_002580",
				(edits) => edits.DaysAwayFromBedPreviousFiscalYear_X131_002580,
				false);
			Subscribe(
				parent,
				"Q1v_002890",
				(edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1v_002890,
				false);
			Subscribe(
				parent,
				"X131_002680",
				(edits) => edits.DaysAwayFromBedPreviousFiscalYear_X131_002680,
				false);
			Subscribe(
				parent,
				"X131_002690",
				(edits) => edits.DaysAwayFromBedPreviousFiscalYear_X131_002690,
				false);
			Subscribe(
				parent,
				"X131_002710",
				(edits) => edits.DaysAwayFromBedPreviousFiscalYear_X131_002710,
				false);
			Subscribe(
				parent,
				"X131_002590",
				(edits) => edits.DaysAwayFromBedPreviousFiscalYear_X131_002590,
				false);
			Subscribe(
				parent,
				"X131_002600",
				(edits) => edits.DaysAwayFromBedPreviousFiscalYear_X131_002600,
				false);
			Subscribe(
				parent,
				"X131_002560",
				(edits) => edits.DaysAwayFromBedPreviousFiscalYear_X131_002560,
				false);
			// The tail from Q2a_000401 onward mirrors X90's and X80's tail, apart from the
			// TotalDaysAwayBed key between them.
			Subscribe(
				parent,
				"Q2a_000401",
				(edits) => edits.DSM5_CodeA_Q2a_000401,
				false);
			Subscribe(
				parent,
				"X130_20044",
				(edits) => edits.TotalDaysAwayBed_X130_20044,
				false);
			Subscribe(
				parent,
				"X160_02700",
				(edits) => edits.SchizophreniaPrimaryDiagnosis_X160_02700,
				false);
			Subscribe(
				parent,
				"X161_02730_5",
				(edits) => edits.LongActingInjectableMedication_X161_02730,
				false);
			Subscribe(
				parent,
				"X162_02750_5",
				(edits) => edits.TreatmentResistant_X162_02750,
				false);
			Subscribe(
				parent,
				"X163_02770_5",
				(edits) => edits.TreatmentWithClozapine_X163_02770,
				false);
			Subscribe(
				parent,
				"X164_02790_5",
				(edits) => edits.CarePlanSent_X164_02790,
				false);
				
		}


		/// <summary>
		/// Nine keys, all selecting DaysAwayFromBedPreviousFiscalYear members. X131_002570 is the
		/// one key that no other method subscribes.
		/// </summary>
		private void X131(IEdits parent)
		{
			Subscribe(
				parent,
				"X131_002580",
				(edits) => edits.DaysAwayFromBedPreviousFiscalYear_X131_002580,
				false);

			Subscribe(
				parent,
				"X131_002680",
				(edits) => edits.DaysAwayFromBedPreviousFiscalYear_X131_002680,
				false);
			Subscribe(
				parent,
				"X131_002690",
				(edits) => edits.DaysAwayFromBedPreviousFiscalYear_X131_002690,
				false);
			Subscribe(
				parent,
				"X131_002700",
				(edits) => edits.DaysAwayFromBedPreviousFiscalYear_X131_002700,
				false);
			Subscribe(
				parent,
				"X131_002710",
				(edits) => edits.DaysAwayFromBedPreviousFiscalYear_X131_002710,
				false);
			Subscribe(
				parent,
				"X131_002570",
				(edits) => edits.DaysAwayFromBedPreviousFiscalYear_X131_002570,
				false);
			Subscribe(
				parent,
				"X131_002590",
				(edits) => edits.DaysAwayFromBedPreviousFiscalYear_X131_002590,
				false);
				Subscribe(
				parent,
				"X131_002600",
				(edits) => edits.DaysAwayFromBedPreviousFiscalYear_X131_002600,
				false);
			Subscribe(
				parent,
				"X131_002560",
				(edits) => edits.DaysAwayFromBedPreviousFiscalYear_X131_002560,
				false);

		}

		private void X141(IEdits parent)
		{
				// The keys end in 003140 and 003150, while the selected members end in 20760 and
				// 20770. The key string, not the member name, is what Subscribe receives as the
				// key.
				Subscribe(
				parent,
				"X141_003140",
				(edits) => edits.DischargeHomeCareServices_X141_20760,
				false);
			Subscribe(
				parent,
				"X141_003150",
				(edits) => edits.DischargeHomeCareServices_X141_20770,
				false);
		}

		/// <summary>
		/// Empty, like each sign-off, sign-date, sign-coder, T1a and T1b method down to SignCoderT.
		/// Calling any of them registers nothing for parent.
		/// </summary>
		private void SignOffS(IEdits parent)
		{	
		}

		private void SignDateS(IEdits parent)
		{	
		}

		private void SignCoderS(IEdits parent)
		{	
		}

		private void T1a(IEdits parent)
		{	
		}

		private void T1b(IEdits parent)
		{	
		}

		private void SignOffT(IEdits parent)
		{	
		}

		private void SignDateT(IEdits parent)
		{	
		}

		private void SignCoderT(IEdits parent)
		{	
		}

		/// <summary>
		/// The only key in this file without an item-number suffix. The member it selects has the
		/// same name as the key.
		/// </summary>
		private void IAR_ConsentFlag(IEdits parent)
		{
			Subscribe(
				parent,
				"IAR_ConsentFlag",
				(edits) => edits.IAR_ConsentFlag,
				false);
		}
  }
}
#pragma warning restore 1591
