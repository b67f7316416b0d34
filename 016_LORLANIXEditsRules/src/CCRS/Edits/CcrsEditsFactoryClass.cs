/*
 * Builds the CCRS edit registrations. Each private method takes an IEdits parent and calls
 * Subscribe on it once per edit, passing a string key and a lambda that selects the matching
 * member of a CCRS_EditMethodsBase instance. The methods share no fields, and the parent is passed
 * unchanged to every Subscribe call. Several keys are registered by more than one method:
 * Flag_C1265, for example, appears in four of them. Fourteen methods have empty bodies and
 * register nothing. Every Subscribe call in the file passes false as its last argument.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules.CCRS.Edits
{
	/// <summary>
	/// Factory class that creates CCRS edits.
	/// </summary>
	public partial class CcrsEditsFactory : IEditsFactory
	{
		/// <summary>
		/// Registers the two payment-responsibility edits, C1061 and C1062, under A7k-prefixed
		/// keys. Every method from A7a through A7k has this same body, with identical keys and
		/// selectors, so a parent handed to more than one of them receives the same keys
		/// repeatedly. How a repeated key is handled is left to Subscribe.
		/// </summary>
		private void A7a(IEdits parent)
		{
			// The selector takes the edits instance as its argument, so the member is looked up on
			// whichever CCRS_EditMethodsBase object is supplied when the selector runs, not on one
			// fixed here.
			Subscribe(parent, "A7k_C1061",
				(CCRS_EditMethodsBase edits) =>
				{
					return edits.ResponsibilityForPayment_A7k_C1061;
				},
				false);
			// The second subscription: in every A7 method, C1062 is registered after C1061.
			Subscribe(parent, "A7k_C1062",
				(CCRS_EditMethodsBase edits) =>
				{
					return edits.ResponsibilityForPayment_A7k_C1062;
				},
				false);
		}

		/// <summary>
		/// Same body as A7a: the A7k_C1061 and A7k_C1062 keys with the same two selectors.
		/// </summary>
		private void A7b(IEdits parent)
		{
			Subscribe(parent, "A7k_C1061",
				(CCRS_EditMethodsBase edits) =>
				{
					return edits.ResponsibilityForPayment_A7k_C1061;
				},
				false);
			Subscribe(parent, "A7k_C1062",
				(CCRS_EditMethodsBase edits) =>
				{
					return edits.ResponsibilityForPayment_A7k_C1062;
				},
				false);
		}

		private void A7c(IEdits parent)
		{
			Subscribe(parent, "A7k_C1061",
				(CCRS_EditMethodsBase edits) =>
				{
					return edits.ResponsibilityForPayment_A7k_C1061;
				},
				false);
			Subscribe(parent, "A7k_C1062",
				(CCRS_EditMethodsBase edits) =>
				{
					return edits.ResponsibilityForPayment_A7k_C1062;
				},
				false);
		}

		private void A7d(IEdits parent)
		{
			Subscribe(parent, "A7k_C1061",
				(CCRS_EditMethodsBase edits) =>
				{
					return edits.ResponsibilityForPayment_A7k_C1061;
				},
				false);
			Subscribe(parent, "A7k_C1062",
				(CCRS_EditMethodsBase edits) =>
				{
					return edits.ResponsibilityForPayment_A7k_C1062;
				},
				false);
		}

		private void A7e(IEdits parent)
		{
			Subscribe(parent, "A7k_C1061",
				(CCRS_EditMethodsBase edits) =>
				{
					return edits.ResponsibilityForPayment_A7k_C1061;
				},
				false);
			Subscribe(parent, "A7k_C1062",
				(CCRS_EditMethodsBase edits) =>
				{
					return edits.ResponsibilityForPayment_A7k_C1062;
				},
				false);
		}

		private void A7f(IEdits parent)
		{
			Subscribe(parent, "A7k_C1061",
				(CCRS_EditMethodsBase edits) =>
				{
					return edits.ResponsibilityForPayment_A7k_C1061;
				},
				false);
			Subscribe(parent, "A7k_C1062",
				(CCRS_EditMethodsBase edits) =>
				{
					return edits.ResponsibilityForPayment_A7k_C1062;
				},
				false);
		}

		private void A7g(IEdits parent)
		{
			Subscribe(parent, "A7k_C1061",
				(CCRS_EditMethodsBase edits) =>
				{
					return edits.ResponsibilityForPayment_A7k_C1061;
				},
				false);
			Subscribe(parent, "A7k_C1062",
				(CCRS_EditMethodsBase edits) =>
				{
					return edits.ResponsibilityForPayment_A7k_C1062;
				},
				false);
		}

		private void A7h(IEdits parent)
		{
			Subscribe(parent, "A7k_C1061",
				(CCRS_EditMethodsBase edits) =>
				{
					return edits.ResponsibilityForPayment_A7k_C1061;
				},
				false);
			Subscribe(parent, "A7k_C1062",
				(CCRS_EditMethodsBase edits) =>
				{
					return edits.ResponsibilityForPayment_A7k_C1062;
				},
				false);
		}

		private void A7i(IEdits parent)
		{
			Subscribe(parent, "A7k_C1061",
				(CCRS_EditMethodsBase edits) =>
				{
					return edits.ResponsibilityForPayment_A7k_C1061;
				},
				false);
			Subscribe(parent, "A7k_C1062",
				(CCRS_EditMethodsBase edits) =>
				{
					return edits.ResponsibilityForPayment_A7k_C1062;
				},
				false);
		}

		private void A7j(IEdits parent)
		{
			Subscribe(parent, "A7k_C1061",
				(CCRS_EditMethodsBase edits) =>
				{
					return edits.ResponsibilityForPayment_A7k_C1061;
				},
				false);
			Subscribe(parent, "A7k_C1062",
				(CCRS_EditMethodsBase edits) =>
				{
					return edits.ResponsibilityForPayment_A7k_C1062;
				},
				false);
		}

		/// <summary>
		/// The method whose name matches the key prefix. Its body matches those of A7a to A7j: two
		/// subscriptions, C1061 first and then C1062.
		/// </summary>
		private void A7k(IEdits parent)
		{
			Subscribe(parent, "A7k_C1061",
				(CCRS_EditMethodsBase edits) =>
				{
					return edits.ResponsibilityForPayment_A7k_C1061;
				},
				false);
			Subscribe(parent, "A7k_C1062",
				(CCRS_EditMethodsBase edits) =>
				{
					return edits.ResponsibilityForPayment_A7k_C1062;
				},
				false);
		}


		/// <summary>
		/// Registers nothing, because the body is empty, so a call leaves parent untouched. The
		/// same holds for A10a to A10h, A11a, A11b, A12a, A12b and UpdateDate_Z12.
		/// </summary>
		private void A10All(IEdits parent)
		{
		}

		private void A10a(IEdits parent)
		{
		}

		private void A10b(IEdits parent)
		{
		}

		private void A10c(IEdits parent)
		{
		}

		private void A10d(IEdits parent)
		{
		}

		private void A10e(IEdits parent)
		{
		}

		private void A10f(IEdits parent)
		{
		}

		private void A10g(IEdits parent)
		{
		}

		private void A10h(IEdits parent)
		{
		}

		private void A11a(IEdits parent)
		{
		}

		private void A11b(IEdits parent)
		{
		}

		/// <summary>
		/// Empty like A11a and A11b, so no edit is subscribed for either A12 method.
		/// </summary>
		private void A12a(IEdits parent)
		{
		}

		private void A12b(IEdits parent)
		{
		}

		/// <summary>
		/// Subscribes thirteen edits that cover more than admission: two admission/re-entry date
		/// edits, one admission type edit, two birth-date edits, two assessment-reference-date
		/// edits, two height edits, one weight edit and three discharge-date edits. The
		/// assessment-reference-date keys carry an A3 prefix, but their members carry no section
		/// prefix, so key text cannot always be read off the member name.
		/// </summary>
		private void AdmitDate(IEdits parent)
		{
			// AB1_C1294 is registered again by AD4, so a parent passed to both methods gets this
			// key twice.
			Subscribe(parent, "AB1_C1294",
				(CCRS_EditMethodsBase edits) =>
				{
					return edits.AdmissionReEntryDate_AB1_C1294;
				},
				false);
			Subscribe(parent, "AB1_C1362",
				(CCRS_EditMethodsBase edits) =>
				{
					return edits.AdmissionReEntryDate_AB1_C1362;
				},
				false);
			Subscribe(parent, "AA7_C1339",
				(CCRS_EditMethodsBase edits) =>
				{
					return edits.AdmissionType_AA7_C1339;
				},
				false);
			// The birth-date edits are subscribed only from this method in this file.
			Subscribe(parent, "AA3a_C1001",
				(CCRS_EditMethodsBase edits) =>
				{
					return edits.BirthDate_AA3a_C1001;
				},
				false);
			Subscribe(parent, "AA3a_C1002",
				(CCRS_EditMethodsBase edits) =>
				{
					return edits.BirthDate_AA3a_C1002;
				},
				false);
			Subscribe(parent, "A3_C1269",
				(CCRS_EditMethodsBase edits) =>
				{
					return edits.AssessmentReferenceDate_C1269;
				},
				false);
			Subscribe(parent, "A3_C1270",
				(CCRS_EditMethodsBase edits) =>
				{
					return edits.AssessmentReferenceDate_C1270;
				},
				false);
			// The height and weight edits sit among the date edits here. They are registered only
			// by this method.
			Subscribe(parent, "K2a_C1005",
				(CCRS_EditMethodsBase edits) =>
				{
					return edits.Height_K2a_C1005;
				},
				false);
			Subscribe(parent, "K2a_C1006",
				(CCRS_EditMethodsBase edits) =>
				{
					return edits.Height_K2a_C1006;
				},
				false);
			Subscribe(parent, "K2b_C1009",
				(CCRS_EditMethodsBase edits) =>
				{
					return edits.Weight_K2b_C1009;
				},
				false);
			// The three discharge-date edits are registered last, in the order C1329, C1330,
			// C1364.
			Subscribe(parent, "R4_C1329",
				(CCRS_EditMethodsBase edits) =>
				{
					return edits.DischargeDate_R4_C1329;
				},
				false);
			Subscribe(parent, "R4_C1330",
				(CCRS_EditMethodsBase edits) =>
				{
					return edits.DischargeDate_R4_C1330;
				},
				false);
			Subscribe(parent, "R4_C1364",
				(CCRS_EditMethodsBase edits) =>
				{
					return edits.DischargeDate_R4_C1364;
				},
				false);
		}

		/// <summary>
		/// Registers the two AB2b admit-from edits plus AB3_C1084, which AB3 also registers. The
		/// method is named AB2a, but its keys come from AB2b and AB3.
		/// </summary>
		private void AB2a(IEdits parent)
		{
			Subscribe(parent, "AB2b_C1082",
				(CCRS_EditMethodsBase edits) =>
				{
					return edits.AdmitFrom_AB2b_C1082;
				},
				false);
			Subscribe(parent, "AB2b_C1083",
				(CCRS_EditMethodsBase edits) =>
				{
					return edits.AdmitFrom_AB2b_C1083;
				},
				false);
			Subscribe(parent, "AB3_C1084",
				(CCRS_EditMethodsBase edits) =>
				{
					return edits.LivedAlone_AB3_C1084;
				},
				false);
		}

		/// <summary>
		/// Overlaps AB2a on AB2b_C1082 and AB2b_C1083 and adds a third admit-from edit, C1296,
		/// which AB2a does not register.
		/// </summary>
		private void InstitutionFrom(IEdits parent)
		{
			Subscribe(parent, "AB2b_C1082",
				(CCRS_EditMethodsBase edits) =>
				{
					return edits.AdmitFrom_AB2b_C1082;
				},
				false);
			Subscribe(parent, "AB2b_C1083",
				(CCRS_EditMethodsBase edits) =>
				{
					return edits.AdmitFrom_AB2b_C1083;
				},
				false);
			Subscribe(parent, "AB2b_C1296",
				(CCRS_EditMethodsBase edits) =>
				{
					return edits.AdmitFrom_AB2b_C1296;
				},
				false);
		}

		/// <summary>
		/// Pairs C1084, which is shared with AB2a, with C1207, which is registered only here.
		/// </summary>
		private void AB3(IEdits parent)
		{
			Subscribe(parent, "AB3_C1084",
				(CCRS_EditMethodsBase edits) =>
				{
					return edits.LivedAlone_AB3_C1084;
				},
				false);
			Subscribe(parent, "AB3_C1207",
				(CCRS_EditMethodsBase edits) =>
				{
					return edits.LivedAlone_AB3_C1207;
				},
				false);
		}

		/// <summary>
		/// Registers three postal-code edits, each keyed AB4 with its own C number. None of these
		/// keys is registered by any other method in this file.
		/// </summary>
		private void PostalCode(IEdits parent)
		{
			Subscribe(parent, "AB4_C1060",
				(CCRS_EditMethodsBase edits) =>
				{
					return edits.PostalCode_AB4_C1060;
				},
				false);
			Subscribe(parent, "AB4_C1208",
				(CCRS_EditMethodsBase edits) =>
				{
					return edits.PostalCode_AB4_C1208;
				},
				false);
			Subscribe(parent, "AB4_C1383",
				(CCRS_EditMethodsBase edits) =>
				{
					return edits.PostalCode_AB4_C1383;
				},
				false);
		}

		/// <summary>
		/// Registers all five AB5 edits at once. The result is the union of what AB5a through AB5e
		/// register, one key each, in the same a-to-e order. For example, calling AB5All and AB5c
		/// with the same parent subscribes AB5c_C1211 twice.
		/// </summary>
		private void AB5All(IEdits parent)
		{
			Subscribe(parent, "AB5a_C1209",
				(CCRS_EditMethodsBase edits) =>
				{
					return edits.PriorStay_AB5a_C1209;
				},
				false);
			Subscribe(parent, "AB5b_C1210",
				(CCRS_EditMethodsBase edits) =>
				{
					return edits.LevelCare_AB5b_C1210;
				},
				false);
			Subscribe(parent, "AB5c_C1211",
				(CCRS_EditMethodsBase edits) =>
				{
					return edits.LevelCare_AB5c_C1211;
				},
				false);
			Subscribe(parent, "AB5d_C1212",
				(CCRS_EditMethodsBase edits) =>
				{
					return edits.PsychiatricFacility_AB5d_C1212;
				},
				false);
			Subscribe(parent, "AB5e_C1213",
				(CCRS_EditMethodsBase edits) =>
				{
					return edits.PriorStayInDevelopmentalDisabilityFacility_AB5e_C1213;
				},
				false);
		}

		/// <summary>
		/// Single-key counterpart of the first AB5All subscription.
		/// </summary>
		private void AB5a(IEdits parent)
		{
			Subscribe(parent, "AB5a_C1209",
				(CCRS_EditMethodsBase edits) =>
				{
					return edits.PriorStay_AB5a_C1209;
				},
				false);
		}

		private void AB5b(IEdits parent)
		{
			Subscribe(parent, "AB5b_C1210",
				(CCRS_EditMethodsBase edits) =>
				{
					return edits.LevelCare_AB5b_C1210;
				},
				false);
		}

		private void AB5c(IEdits parent)
		{
			Subscribe(parent, "AB5c_C1211",
				(CCRS_EditMethodsBase edits) =>
				{
					return edits.LevelCare_AB5c_C1211;
				},
				false);
		}

		private void AB5d(IEdits parent)
		{
			Subscribe(parent, "AB5d_C1212",
				(CCRS_EditMethodsBase edits) =>
				{
					return edits.PsychiatricFacility_AB5d_C1212;
				},
				false);
		}

		/// <summary>
		/// Last of the single-key AB5 methods. Its selector is the same as the fifth one in AB5All.
		/// </summary>
		private void AB5e(IEdits parent)
		{
			Subscribe(parent, "AB5e_C1213",
				(CCRS_EditMethodsBase edits) =>
				{
					return edits.PriorStayInDevelopmentalDisabilityFacility_AB5e_C1213;
				},
				false);
		}

		private void AB7(IEdits parent)
		{
			Subscribe(parent, "AB7_C1214",
				(CCRS_EditMethodsBase edits) =>
				{
					return edits.Education_AB7_C1214;
				},
				false);
		}

		/// <summary>
		/// Registers two primary-language edits, C1215 and C1297, both keyed under AB8.
		/// </summary>
		private void AB8(IEdits parent)
		{
			Subscribe(parent, "AB8_C1215",
				(CCRS_EditMethodsBase edits) =>
				{
					return edits.PrimaryLanguage_AB8_C1215;
				},
				false);
			Subscribe(parent, "AB8_C1297",
				(CCRS_EditMethodsBase edits) =>
				{
					return edits.PrimaryLanguage_AB8_C1297;
				},
				false);
		}

		private void AB9(IEdits parent)
		{
			Subscribe(parent, "AB9_C1216",
				(CCRS_EditMethodsBase edits) =>
				{
					return edits.MentalHealth_AB9_C1216;
				},
				false);
		}

		/// <summary>
		/// Registers seven edits: the AB10a edit C1217, the C1066 edit under an AB10b key, then one
		/// edit per sub-item from b through f. Each of AB10b to AB10f registers C1066 plus its own
		/// sub-item edit, so this method covers everything those five register and adds C1217.
		/// </summary>
		private void AB10a(IEdits parent)
		{
			Subscribe(parent, "AB10a_C1217",
				(CCRS_EditMethodsBase edits) =>
				{
					return edits.DevelopDisability_AB10a_C1217;
				},
				false);
			Subscribe(parent, "AB10b_C1066",
				(CCRS_EditMethodsBase edits) =>
				{
					return edits.ResidentHasDevelopmentalDisabilities_AB10a_C1066;
				},
				false);
			Subscribe(parent, "AB10b_C1072",
				(CCRS_EditMethodsBase edits) =>
				{
					return edits.DownSyndrome_AB10b_C1072;
				},
				false);
			Subscribe(parent, "AB10c_C1074",
				(CCRS_EditMethodsBase edits) =>
				{
					return edits.Autism_AB10c_C1074;
				},
				false);
			Subscribe(parent, "AB10d_C1076",
				(CCRS_EditMethodsBase edits) =>
				{
					return edits.Epilepsy_AB10d_C1076;
				},
				false);
			Subscribe(parent, "AB10e_C1078",
				(CCRS_EditMethodsBase edits) =>
				{
					return edits.Other_AB10e_C1078;
				},
				false);
			Subscribe(parent, "AB10f_C1080",
				(CCRS_EditMethodsBase edits) =>
				{
					return edits.None_AB10f_C1080;
				},
				false);
		}

		/// <summary>
		/// Both keys here carry the AB10b prefix. In AB10c to AB10f, only the first key does.
		/// </summary>
		private void AB10b(IEdits parent)
		{
			Subscribe(parent, "AB10b_C1066",
				(CCRS_EditMethodsBase edits) =>
				{
					return edits.ResidentHasDevelopmentalDisabilities_AB10a_C1066;
				},
				false);
			Subscribe(parent, "AB10b_C1072",
				(CCRS_EditMethodsBase edits) =>
				{
					return edits.DownSyndrome_AB10b_C1072;
				},
				false);
		}

		private void AB10c(IEdits parent)
		{
			Subscribe(parent, "AB10b_C1066",
				(CCRS_EditMethodsBase edits) =>
				{
					return edits.ResidentHasDevelopmentalDisabilities_AB10a_C1066;
				},
				false);
			Subscribe(parent, "AB10c_C1074",
				(CCRS_EditMethodsBase edits) =>
				{
					return edits.Autism_AB10c_C1074;
				},
				false);
		}

		/// <summary>
		/// Subscribes C1066 first, then the sub-item edit. For example, a parent passed here
		/// receives AB10b_C1066 followed by AB10d_C1076, while AB10a would give it seven keys.
		/// </summary>
		private void AB10d(IEdits parent)
		{
			Subscribe(parent, "AB10b_C1066",
				(CCRS_EditMethodsBase edits) =>
				{
					return edits.ResidentHasDevelopmentalDisabilities_AB10a_C1066;
				},
				false);
			Subscribe(parent, "AB10d_C1076",
				(CCRS_EditMethodsBase edits) =>
				{
					return edits.Epilepsy_AB10d_C1076;
				},
				false);
		}

		private void AB10e(IEdits parent)
		{
			Subscribe(parent, "AB10b_C1066",
				(CCRS_EditMethodsBase edits) =>
				{
					return edits.ResidentHasDevelopmentalDisabilities_AB10a_C1066;
				},
				false);
			Subscribe(parent, "AB10e_C1078",
				(CCRS_EditMethodsBase edits) =>
				{
					return edits.Other_AB10e_C1078;
				},
				false);
		}

		/// <summary>
		/// Pairs C1066 with the none edit, C1080, matching the last subscription of AB10a.
		/// </summary>
		private void AB10f(IEdits parent)
		{
			Subscribe(parent, "AB10b_C1066",
				(CCRS_EditMethodsBase edits) =>
				{
					return edits.ResidentHasDevelopmentalDisabilities_AB10a_C1066;
				},
				false);
			Subscribe(parent, "AB10f_C1080",
				(CCRS_EditMethodsBase edits) =>
				{
					return edits.None_AB10f_C1080;
				},
				false);
		}

		/// <summary>
		/// Each AC1 method from here to AC1w registers exactly one edit, and the member's name ends
		/// in the method's own suffix plus a C number.
		/// </summary>
		private void AC1a(IEdits parent)
		{
			Subscribe(parent, "AC1a_C1241",
				(CCRS_EditMethodsBase edits) =>
				{
					return edits.StaysUpLate_AC1a_C1241;
				},
				false);
		}

		private void AC1b(IEdits parent)
		{
			Subscribe(parent, "AC1b_C1242",
				(CCRS_EditMethodsBase edits) =>
				{
					return edits.NapsRegularly_AC1b_C1242;
				},
				false);
		}

		private void AC1c(IEdits parent)
		{
			Subscribe(parent, "AC1c_C1243",
				(CCRS_EditMethodsBase edits) =>
				{
					return edits.GoesOut_AC1c_C1243;
				},
				false);
		}

		private void AC1d(IEdits parent)
		{
			Subscribe(parent, "AC1d_C1244",
				(CCRS_EditMethodsBase edits) =>
				{
					return edits.StaysBusyWithHobbies_AC1d_C1244;
				},
				false);
		}

		private void AC1e(IEdits parent)
		{
			Subscribe(parent, "AC1e_C1245",
				(CCRS_EditMethodsBase edits) =>
				{
					return edits.SpendsMostTimeWatchinTV_AC1e_C1245;
				},
				false);
		}

		private void AC1f(IEdits parent)
		{
			Subscribe(parent, "AC1f_C1246",
				(CCRS_EditMethodsBase edits) =>
				{
					return edits.MovesIndependentlyIndoors_AC1f_C1246;
				},
				false);
		}

		private void AC1g(IEdits parent)
		{
			Subscribe(parent, "AC1g_C1247",
				(CCRS_EditMethodsBase edits) =>
				{
					return edits.UsesTobaccoDaily_AC1g_C1247;
				},
				false);
		}

		private void AC1i(IEdits parent)
		{
			Subscribe(parent, "AC1i_C1248",
				(CCRS_EditMethodsBase edits) =>
				{
					return edits.DistinctFoodPreferences_AC1i_C1248;
				},
				false);
		}

		private void AC1j(IEdits parent)
		{
			Subscribe(parent, "AC1j_C1249",
				(CCRS_EditMethodsBase edits) =>
				{
					return edits.EatsBetweenMeals_AC1j_C1249;
				},
				false);
		}

		private void AC1k(IEdits parent)
		{
			Subscribe(parent, "AC1k_C1250",
				(CCRS_EditMethodsBase edits) =>
				{
					return edits.UsesAlcoholWeekly_AC1k_C1250;
				},
				false);
		}

		private void AC1m(IEdits parent)
		{
			Subscribe(parent, "AC1k_C1251",
				(CCRS_EditMethodsBase edits) =>
				{
					return edits.SpendsDayInPJs_AC1m_C1251;
				},
				false);
		}

		private void AC1n(IEdits parent)
		{
			Subscribe(parent, "AC1n_C1252",
				(CCRS_EditMethodsBase edits) =>
				{
					return edits.WakenToToiletMostNights_AC1n_C1252;
				},
				false);
		}

		private void AC1o(IEdits parent)
		{
			Subscribe(parent, "AC1o_C1253",
				(CCRS_EditMethodsBase edits) =>
				{
					return edits.IrregularBowelMovement_AC1o_C1253;
				},
				false);
		}

		private void AC1p(IEdits parent)
		{
			Subscribe(parent, "AC1p_C1254",
				(CCRS_EditMethodsBase edits) =>
				{
					return edits.ShowersForBathing_AC1p_C1254;
				},
				false);
		}

		private void AC1q(IEdits parent)
		{
			Subscribe(parent, "AC1q_C1255",
				(CCRS_EditMethodsBase edits) =>
				{
					return edits.BathingPM_AC1q_C1255;
				},
				false);
		}

		private void AC1s(IEdits parent)
		{
			Subscribe(parent, "AC1s_C1256",
				(CCRS_EditMethodsBase edits) =>
				{
					return edits.DailyContactWithFriendsFamily_AC1s_C1256;
				},
				false);
		}

		private void AC1t(IEdits parent)
		{
			Subscribe(parent, "AC1t_C1257",
				(CCRS_EditMethodsBase edits) =>
				{
					return edits.UsuallyAttendsChurchEtc_AC1t_C1257;
				},
				false);
		}

		private void AC1u(IEdits parent)
		{
			Subscribe(parent, "AC1u_C1258",
				(CCRS_EditMethodsBase edits) =>
				{
					return edits.FindsStrengthFaith_AC1u_C1258;
				},
				false);
		}

		private void AC1v(IEdits parent)
		{
			Subscribe(parent, "AC1v_C1259",
				(CCRS_EditMethodsBase edits) =>
				{
					return edits.DailyAnimalCompanionPresence_AC1v_C1259;
				},
				false);
		}

		private void AC1w(IEdits parent)
		{
			Subscribe(parent, "AC1w_C1260",
				(CCRS_EditMethodsBase edits) =>
				{
					return edits.InvolvedGroupActivities_AC1w_C1260;
				},
				false);
		}

		/// <summary>
		/// Registers only the private-pay resident flag edit, keyed Flag_C1265. AD2, MISCode and
		/// AD4 register this same key.
		/// </summary>
		private void AD1(IEdits parent)
		{
			Subscribe(parent, "Flag_C1265",
				(CCRS_EditMethodsBase edits) =>
				{
					return edits.PrivatePayResidentFlag_C1265;
				},
				false);
		}

		/// <summary>
		/// Registers the private-pay flag, then two bed-type edits, C1298 and C1369, both keyed
		/// AD2.
		/// </summary>
		private void AD2(IEdits parent)
		{
			Subscribe(parent, "Flag_C1265",
				(CCRS_EditMethodsBase edits) =>
				{
					return edits.PrivatePayResidentFlag_C1265;
				},
				false);
			Subscribe(parent, "AD2_C1298",
				(CCRS_EditMethodsBase edits) =>
				{
					return edits.BedType_AD2_C1298;
				},
				false);
			Subscribe(parent, "AD2_C1369",
				(CCRS_EditMethodsBase edits) =>
				{
					return edits.BedType_AD2_C1369;
				},
				false);
		}

		/// <summary>
		/// Registers the private-pay flag plus the MIS functional centre code edit C1299, which is
		/// keyed under AD3.
		/// </summary>
		private void MISCode(IEdits parent)
		{
			Subscribe(parent, "Flag_C1265",
				(CCRS_EditMethodsBase edits) =>
				{
					return edits.PrivatePayResidentFlag_C1265;
				},
				false);
			Subscribe(parent, "AD3_C1299",
				(CCRS_EditMethodsBase edits) =>
				{
					return edits.Unit_MISFunctionalCentreCode_C1299;
				},
				false);
		}

		/// <summary>
		/// Draws on three sections: the admission/re-entry date edit C1294, also registered by
		/// AdmitDate; the private-pay flag; and a program-type edit keyed AB1_C1357.
		/// </summary>
		private void AD4(IEdits parent)
		{
			Subscribe(parent, "AB1_C1294",
				(CCRS_EditMethodsBase edits) =>
				{
					return edits.AdmissionReEntryDate_AB1_C1294;
				},
				false);
			Subscribe(parent, "Flag_C1265",
				(CCRS_EditMethodsBase edits) =>
				{
					return edits.PrivatePayResidentFlag_C1265;
				},
				false);
			Subscribe(parent, "AB1_C1357",
				(CCRS_EditMethodsBase edits) =>
				{
					return edits.ProgramType_AB1_C1357;
				},
				false);
		}

		/// <summary>
		/// Empty, so no edit is subscribed and a call has no effect.
		/// </summary>
		private void UpdateDate_Z12(IEdits parent)
		{
		}

		/// <summary>
		/// Registers eight edits. Two have keys with no section prefix, A0050 and C1406, for the
		/// not-comatose and comatose edits. The rest cover balance while standing and sitting,
		/// locomotion, task segmentation and two G8 edits. None of these keys is registered by any
		/// other method in this file.
		/// </summary>
		private void B1(IEdits parent)
		{
			Subscribe(parent, "A0050",
				(CCRS_EditMethodsBase edits) =>
				{
					return edits.ResidentIsNotComatose_A0050;
				},
				false);
			Subscribe(parent, "C1406",
				(CCRS_EditMethodsBase edits) =>
				{
					return edits.ResidentIsComatose_C1406;
				},
				false);
			Subscribe(parent, "G3a_C1107",
				(CCRS_EditMethodsBase edits) =>
				{
					return edits.BalanceWhileStanding_G3a_C1107;
				},
				false);
			Subscribe(parent, "G3b_C1108",
				(CCRS_EditMethodsBase edits) =>
				{
					return edits.BalanceWhileSitting_G3b_C1108;
				},
				false);
			Subscribe(parent, "G5a_C1109",
				(CCRS_EditMethodsBase edits) =>
				{
					return edits.ModesOfLocomotion_G5a_C1109;
				},
				false);
			Subscribe(parent, "G7_C1115",
				(CCRS_EditMethodsBase edits) =>
				{
					return edits.TaskSegmentation_G7_C1115;
				},
				false);
			Subscribe(parent, "G8a_C1116",
				(CCRS_EditMethodsBase edits) =>
				{
					return edits.BelievesSelfCapableOfMoreIndependence_G8a_C1116;
				},
				false);
			Subscribe(parent, "G8c_C1117",
				(CCRS_EditMethodsBase edits) =>
				{
					return edits.AbleToPerformTasksSlowly_G8c_C1117;
				},
				false);
		}
	}
}
