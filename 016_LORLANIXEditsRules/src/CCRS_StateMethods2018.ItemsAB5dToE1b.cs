/*
 * Builds the per-field page state for this year's assessment screens. Each override takes a module
 * identifier and returns an IStateResult keyed by a field code string, or null when that module is
 * outside the method's group. The group is tested first with the static predicates on
 * CCRS_StateMethods2018 (IsAdmissionReEntry, IsUpdate, IsFAAssessment, IsQAAssessment). Methods
 * that pass the test either build a cStateResult directly or hand the field code and their
 * controlling inputs to a base helper: SetFieldStatusByAA7, SetFieldStatusByAA7ByValue,
 * DisableFieldByB1 or DisableFieldByB1_Other. No state is kept between calls, so the shown methods
 * can be called in any order.
 */
using Microsoft.Data.SqlClient;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

//12/27/2024 - created to contain all the StateMethod/AppID methods that were for 
//    constructing the page 'states' that are separate for every year.
namespace LORLANIX.EditsRules
{
	public partial class CCRS_StateMethods2018 : CCRS_StateMethodsBase
	{
		/// <summary>
		/// Returns null outside admission/re-entry modules. Otherwise it passes FK200316, the AA7
		/// string, the none_AB5All field and the match value "Y" to SetFieldStatusByAA7ByValue, so
		/// the result depends on both AA7 and that field's value.
		/// </summary>
		public override IStateResult CCRS_ResidentiaPrior_AB5d(eModuleID AppID, string AA7, IFieldEdit none_AB5All)
		{ if (!CCRS_StateMethods2018.IsAdmissionReEntry(AppID)) return null;
			return SetFieldStatusByAA7ByValue("FK200316", AA7, none_AB5All, "Y"); }
		/// <summary>
		/// Same gate and match value "Y" as AB5d, with FK200317. A change to the trigger value for
		/// the AB5 items must be made in both methods.
		/// </summary>
		public override IStateResult CCRS_ResidentiaPrior_AB5e(eModuleID AppID, string AA7, IFieldEdit none_AB5All)
		{ if (!CCRS_StateMethods2018.IsAdmissionReEntry(AppID)) return null; 
			return SetFieldStatusByAA7ByValue("FK200317", AA7, none_AB5All, "Y"); }
		/// <summary>
		/// Unlike AB5d and AB5e, the state here comes from AA7 alone through SetFieldStatusByAA7,
		/// with no other field involved.
		/// </summary>
		public override IStateResult CCRS_Education_AB7(eModuleID AppID, string AA7)
		{ if (!CCRS_StateMethods2018.IsAdmissionReEntry(AppID)) return null; 
			return SetFieldStatusByAA7("FK200321", AA7); }
		/// <summary>
		/// Same AA7-only pattern as AB7, with FK200322.
		/// </summary>
		public override IStateResult CCRS_Language_AB8(eModuleID AppID, string AA7)
		{ if (!CCRS_StateMethods2018.IsAdmissionReEntry(AppID)) return null; 
			return SetFieldStatusByAA7("FK200322", AA7); }
		/// <summary>
		/// Same AA7-only pattern, with FK200323.
		/// </summary>
		public override IStateResult CCRS_MentalHealth_AB9(eModuleID AppID, string AA7)
		{ if (!CCRS_StateMethods2018.IsAdmissionReEntry(AppID)) return null; 
			return SetFieldStatusByAA7("FK200323", AA7); }

		/// <summary>
		/// AB10a depends only on AA7. Its field edit is what AB10b through AB10f receive as their
		/// controlling input.
		/// </summary>
		public override IStateResult CCRS_DevelopmentalDisabilityStatus_AB10a(eModuleID AppID, string AA7)
		{ if (!CCRS_StateMethods2018.IsAdmissionReEntry(AppID)) return null; 
			return SetFieldStatusByAA7("FK200332", AA7); 
		}
		/// <summary>
		/// Passes AB10a with the match value "1", not the "Y" used for the AB5 items. AB10c to
		/// AB10f repeat this with keys FK200334 to FK200337, so changing the trigger value means
		/// editing all five methods.
		/// </summary>
		public override IStateResult CCRS_DevelopmentalDisabilityStatus_AB10b(eModuleID AppID, string AA7, IFieldEdit AB10a)
		{
			if (!CCRS_StateMethods2018.IsAdmissionReEntry(AppID)) return null; 
			return SetFieldStatusByAA7ByValue("FK200333", AA7, AB10a, "1"); 
		}
		/// <summary>
		/// Same as AB10b, with FK200334.
		/// </summary>
		public override IStateResult CCRS_DevelopmentalDisabilityStatus_AB10c(eModuleID AppID, string AA7, IFieldEdit AB10a)
		{ if (!CCRS_StateMethods2018.IsAdmissionReEntry(AppID)) return null; 
			return SetFieldStatusByAA7ByValue("FK200334", AA7, AB10a, "1"); }
		/// <summary>
		/// Same as AB10b, with FK200335.
		/// </summary>
		public override IStateResult CCRS_DevelopmentalDisabilityStatus_AB10d(eModuleID AppID, string AA7, IFieldEdit AB10a)
		{ if (!CCRS_StateMethods2018.IsAdmissionReEntry(AppID)) return null; 
			return SetFieldStatusByAA7ByValue("FK200335", AA7, AB10a, "1"); }
		/// <summary>
		/// Same as AB10b, with FK200336.
		/// </summary>
		public override IStateResult CCRS_DevelopmentalDisabilityStatus_AB10e(eModuleID AppID, string AA7, IFieldEdit AB10a)
		{ if (!CCRS_StateMethods2018.IsAdmissionReEntry(AppID)) return null; 
			return SetFieldStatusByAA7ByValue("FK200336", AA7, AB10a, "1"); }
		/// <summary>
		/// Last of the AB10a-driven items, with FK200337.
		/// </summary>
		public override IStateResult CCRS_DevelopmentalDisabilityStatus_AB10f(eModuleID AppID, string AA7, IFieldEdit AB10a)
		{ if (!CCRS_StateMethods2018.IsAdmissionReEntry(AppID)) return null; 
			return SetFieldStatusByAA7ByValue("FK200337", AA7, AB10a, "1"); }

		// start of cycle through daily events
		public override IStateResult CCRS_CycleDailyEvents_AC1a(eModuleID AppID, string AA7)
		{ if (!CCRS_StateMethods2018.IsAdmissionReEntry(AppID)) return null; 
			// Each AC1 item below uses the admission/re-entry gate and an AA7-only status,
			// differing only in the field code.
			return SetFieldStatusByAA7("FK200403", AA7); }
		public override IStateResult CCRS_CycleDailyEvents_AC1b(eModuleID AppID, string AA7)
		{ if (!CCRS_StateMethods2018.IsAdmissionReEntry(AppID)) return null; 
			// Same pattern, with FK200404.
			return SetFieldStatusByAA7("FK200404", AA7); }
		public override IStateResult CCRS_CycleDailyEvents_AC1c(eModuleID AppID, string AA7)
		{ if (!CCRS_StateMethods2018.IsAdmissionReEntry(AppID)) return null; 
			// Same pattern, with FK200405.
			return SetFieldStatusByAA7("FK200405", AA7); }
		public override IStateResult CCRS_CycleDailyEvents_AC1d(eModuleID AppID, string AA7)
		{ if (!CCRS_StateMethods2018.IsAdmissionReEntry(AppID)) return null; 
			// Same pattern, with FK200406.
			return SetFieldStatusByAA7("FK200406", AA7); }
		public override IStateResult CCRS_CycleDailyEvents_AC1e(eModuleID AppID, string AA7)
		{ if (!CCRS_StateMethods2018.IsAdmissionReEntry(AppID)) return null; 
			// Same pattern, with FK200407.
			return SetFieldStatusByAA7("FK200407", AA7); }
		public override IStateResult CCRS_CycleDailyEvents_AC1f(eModuleID AppID, string AA7)
		{ if (!CCRS_StateMethods2018.IsAdmissionReEntry(AppID)) return null; 
			// Same pattern, with FK200408.
			return SetFieldStatusByAA7("FK200408", AA7); }
		public override IStateResult CCRS_CycleDailyEvents_AC1g(eModuleID AppID, string AA7)
		{ if (!CCRS_StateMethods2018.IsAdmissionReEntry(AppID)) return null; 
			// Same pattern, with FK200409.
			return SetFieldStatusByAA7("FK200409", AA7); }

		/// <summary>
		/// The key jumps from FK200409 to FK200412 here. Codes are not consecutive across AC1
		/// items, so each must be copied exactly rather than derived from its neighbour.
		/// </summary>
		public override IStateResult CCRS_CycleDailyEvents_AC1i(eModuleID AppID, string AA7)
		{ if (!CCRS_StateMethods2018.IsAdmissionReEntry(AppID)) return null; 
			// Same pattern, with FK200412.
			return SetFieldStatusByAA7("FK200412", AA7); }
		public override IStateResult CCRS_CycleDailyEvents_AC1j(eModuleID AppID, string AA7)
		{ if (!CCRS_StateMethods2018.IsAdmissionReEntry(AppID)) return null; 
			// Same pattern, with FK200413.
			return SetFieldStatusByAA7("FK200413", AA7); }
		public override IStateResult CCRS_CycleDailyEvents_AC1k(eModuleID AppID, string AA7)
		{ if (!CCRS_StateMethods2018.IsAdmissionReEntry(AppID)) return null; 
			// Same pattern, with FK200414.
			return SetFieldStatusByAA7("FK200414", AA7); }
		public override IStateResult CCRS_CycleDailyEvents_AC1m(eModuleID AppID, string AA7)
		{ if (!CCRS_StateMethods2018.IsAdmissionReEntry(AppID)) return null; 
			// The key jumps again, to FK200417.
			return SetFieldStatusByAA7("FK200417", AA7); }
		public override IStateResult CCRS_CycleDailyEvents_AC1n(eModuleID AppID, string AA7)
		{ if (!CCRS_StateMethods2018.IsAdmissionReEntry(AppID)) return null; 
			// Same pattern, with FK200418.
			return SetFieldStatusByAA7("FK200418", AA7); }
		public override IStateResult CCRS_CycleDailyEvents_AC1o(eModuleID AppID, string AA7)
		{ if (!CCRS_StateMethods2018.IsAdmissionReEntry(AppID)) return null; 
			// Same pattern, with FK200419.
			return SetFieldStatusByAA7("FK200419", AA7); }
		public override IStateResult CCRS_CycleDailyEvents_AC1p(eModuleID AppID, string AA7)
		{ if (!CCRS_StateMethods2018.IsAdmissionReEntry(AppID)) return null; 
			// Same pattern, with FK200420.
			return SetFieldStatusByAA7("FK200420", AA7); }
		public override IStateResult CCRS_CycleDailyEvents_AC1q(eModuleID AppID, string AA7)
		{ if (!CCRS_StateMethods2018.IsAdmissionReEntry(AppID)) return null; 
			// Same pattern, with FK200421.
			return SetFieldStatusByAA7("FK200421", AA7); }
		public override IStateResult CCRS_CycleDailyEvents_AC1s(eModuleID AppID, string AA7)
		{ if (!CCRS_StateMethods2018.IsAdmissionReEntry(AppID)) return null; 
			// The key jumps to FK200424.
			return SetFieldStatusByAA7("FK200424", AA7); }
		public override IStateResult CCRS_CycleDailyEvents_AC1t(eModuleID AppID, string AA7)
		{ if (!CCRS_StateMethods2018.IsAdmissionReEntry(AppID)) return null; 
			// Same pattern, with FK200425.
			return SetFieldStatusByAA7("FK200425", AA7); }
		public override IStateResult CCRS_CycleDailyEvents_AC1u(eModuleID AppID, string AA7)
		{ if (!CCRS_StateMethods2018.IsAdmissionReEntry(AppID)) return null; 
			// Same pattern, with FK200426.
			return SetFieldStatusByAA7("FK200426", AA7); }
		/// <summary>
		/// The only AC1 method without the AppID test, so it returns a result for every module.
		/// AppID is accepted only to match the override signature.
		/// </summary>
		public override IStateResult CCRS_CycleDailyEvents_AC1v(eModuleID AppID, string AA7)
		{ return SetFieldStatusByAA7("FK200427", AA7); } // always display

		/// <summary>
		/// The gate is back for AC1w, so it returns null outside admission/re-entry like the other
		/// AC1 items.
		/// </summary>
		public override IStateResult CCRS_CycleDailyEvents_AC1w(eModuleID AppID, string AA7)
		{ if (!CCRS_StateMethods2018.IsAdmissionReEntry(AppID)) return null; 
			return SetFieldStatusByAA7("FK200428", AA7); }
		// end of cycle through daily events

		public override IStateResult CCRS_PrivatePayResidentFlag_AD1(eModuleID AppID)
		{
			// The AD gate is wider than the AB/AC one: admission/re-entry or update modules both
			// pass. For these the result is built directly, with no helper and no input field.
			if (!(CCRS_StateMethods2018.IsAdmissionReEntry(AppID) || CCRS_StateMethods2018.IsUpdate(AppID)))
				return null;
			// All Provinces
			return new cStateResult("FK200502", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire); 
		}

		public override IStateResult CCRS_BedType_AD2(eModuleID AppID, string province)
		{
			// BST.CASA.SummaryAssessments2018.Ed5.0.doc.docx:D3-10

			if (!(CCRS_StateMethods2018.IsAdmissionReEntry(AppID) || CCRS_StateMethods2018.IsUpdate(AppID)))
				return null;
			// SystemRequire is the default, so every province other than the one tested below
			// keeps it.
			eFieldStatus eStatus = eFieldStatus.SystemRequire;

			// This is an exact, case-sensitive comparison. "ON" gives None, while "BC", "on", "
			// ON" or a null province all keep SystemRequire.
			if (province == "ON")
			{
				// The field is still Enable for "ON". Only the status changes.
				eStatus = eFieldStatus.None;
			}
			// The status chosen above goes into the same cStateResult shape that AD1, AD3 and AD4
			// use.
			return new cStateResult("FK200503", 1, eFieldEnabled.Enable, eStatus); 
		}
		/// <summary>
		/// Same gate and fixed Enable/SystemRequire result as AD1, with FK200504.
		/// </summary>
		public override IStateResult CCRS_MISFunctionalCentreCode_AD3(eModuleID AppID)
		{
			// Admission/re-entry or update both pass this gate.
			if (!(CCRS_StateMethods2018.IsAdmissionReEntry(AppID) || CCRS_StateMethods2018.IsUpdate(AppID)))
				return null;
			// The result is fixed, with no dependency on any field value.
			return new cStateResult("FK200504", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire); 
		}
		/// <summary>
		/// Same as AD3, with FK200505.
		/// </summary>
		public override IStateResult CCRS_ProgramType_AD4(eModuleID AppID)
		{
			// Admission/re-entry or update both pass this gate.
			if (!(CCRS_StateMethods2018.IsAdmissionReEntry(AppID) || CCRS_StateMethods2018.IsUpdate(AppID)))
				return null;
			// The result is fixed, with no dependency on any field value.
			return new cStateResult("FK200505", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire); 
		}

		/// <summary>
		/// From here the gate switches to assessment type: FA or QA modules pass, and admission or
		/// update modules alone get null.
		/// </summary>
		public override IStateResult CCRS_Comatose_B1(eModuleID AppID)
		{
			// Outside FA and QA modules this method returns null.
			if (!(CCRS_StateMethods2018.IsFAAssessment(AppID) || CCRS_StateMethods2018.IsQAAssessment(AppID))) return null;
				// The result is fixed as Enable with status None and takes no field input.
				return new cStateResult("FK200602", 1, eFieldEnabled.Enable, eFieldStatus.None); 
		}
		/// <summary>
		/// FA or QA modules pass this gate.
		/// </summary>
		public override IStateResult CCRS_ShortTermMemory_B2a(eModuleID AppID, IFieldEdit B1)
		{
			if (!(CCRS_StateMethods2018.IsFAAssessment(AppID) || CCRS_StateMethods2018.IsQAAssessment(AppID))) return null;
			// The state is derived from B1 by DisableFieldByB1, which receives None, SystemRequire
			// and true. B4, B5a–B5f, B6 and the single C, D and E items repeat this exact argument
			// list, changing only the key.
			return DisableFieldByB1("FK200603", B1, eFieldStatus.None, eFieldStatus.SystemRequire, true);
		}
		/// <summary>
		/// Same as B2a, with FK200604.
		/// </summary>
		public override IStateResult CCRS_LongTermMemory_B2b(eModuleID AppID, IFieldEdit B1)
		{
			// FA or QA modules pass this gate.
			if (!(CCRS_StateMethods2018.IsFAAssessment(AppID) || CCRS_StateMethods2018.IsQAAssessment(AppID))) return null;
			// Same DisableFieldByB1 arguments as B2a, with FK200604.
			return DisableFieldByB1("FK200604", B1, eFieldStatus.None, eFieldStatus.SystemRequire, true);
		}
		/// <summary>
		/// FA or QA modules pass this gate.
		/// </summary>
		public override IStateResult CCRS_MemoryAbility_B3all(eModuleID AppID, IFieldEdit B1)
		{
			if (!(CCRS_StateMethods2018.IsFAAssessment(AppID) || CCRS_StateMethods2018.IsQAAssessment(AppID))) return null;
			// Both statuses passed are None, so unlike the single items no SystemRequire status
			// reaches the helper for this field, whatever B1 holds.
			return DisableFieldByB1("FK200606", B1, eFieldStatus.None, eFieldStatus.None, true);
		}
		/// <summary>
		/// Takes B3all as well as B1.
		/// </summary>
		public override IStateResult CCRS_MemoryAbility_B3a(eModuleID AppID, IFieldEdit B1, IFieldEdit B3all)
		{
			// FA or QA modules pass this gate.
			if (!(CCRS_StateMethods2018.IsFAAssessment(AppID) || CCRS_StateMethods2018.IsQAAssessment(AppID))) return null;
			// DisableFieldByB1_Other gets B1, plus B3all with the match value "Y", and false
			// instead of true. The result therefore depends on both fields. B3b to B3d differ only
			// in key.
			return DisableFieldByB1_Other("FK200607", B1, B3all, "Y", eFieldStatus.None, eFieldStatus.SystemRequire, false);
		}
		/// <summary>
		/// Same as B3a, with FK200608.
		/// </summary>
		public override IStateResult CCRS_MemoryAbility_B3b(eModuleID AppID, IFieldEdit B1, IFieldEdit B3all)
		{
			if (!(CCRS_StateMethods2018.IsFAAssessment(AppID) || CCRS_StateMethods2018.IsQAAssessment(AppID))) return null;
			// Same arguments as B3a, with FK200608.
			return DisableFieldByB1_Other("FK200608", B1, B3all, "Y", eFieldStatus.None, eFieldStatus.SystemRequire, false);
		}
		/// <summary>
		/// Same as B3a, with FK200609.
		/// </summary>
		public override IStateResult CCRS_MemoryAbility_B3c(eModuleID AppID, IFieldEdit B1, IFieldEdit B3all)
		{
			if (!(CCRS_StateMethods2018.IsFAAssessment(AppID) || CCRS_StateMethods2018.IsQAAssessment(AppID))) return null;
			// Same arguments as B3a, with FK200609.
			return DisableFieldByB1_Other("FK200609", B1, B3all, "Y", eFieldStatus.None, eFieldStatus.SystemRequire, false);
		}
		/// <summary>
		/// Same as B3a, with FK200610.
		/// </summary>
		public override IStateResult CCRS_MemoryAbility_B3d(eModuleID AppID, IFieldEdit B1, IFieldEdit B3all)
		{
			if (!(CCRS_StateMethods2018.IsFAAssessment(AppID) || CCRS_StateMethods2018.IsQAAssessment(AppID)))
				return null;
			// Same arguments as B3a, with FK200610.
			return DisableFieldByB1_Other("FK200610", B1, B3all, "Y", eFieldStatus.None, eFieldStatus.SystemRequire, false);
		}
		/// <summary>
		/// Same B1-driven pattern as B2a, with FK200612.
		/// </summary>
		public override IStateResult CCRS_CognitiveSkill_B4(eModuleID AppID, IFieldEdit B1)
		{
			if (!(CCRS_StateMethods2018.IsFAAssessment(AppID) || CCRS_StateMethods2018.IsQAAssessment(AppID)))
				return null;
			// Same DisableFieldByB1 arguments as B2a, with FK200612.
			return DisableFieldByB1("FK200612", B1, eFieldStatus.None, eFieldStatus.SystemRequire, true);
		}
		/// <summary>
		/// B5a to B5f share the FA-or-QA gate and the B2a argument list. Their keys run FK200614 to
		/// FK200619.
		/// </summary>
		public override IStateResult CCRS_IndicatorsDelirium_B5a(eModuleID AppID, IFieldEdit B1)
		{
			if (!(CCRS_StateMethods2018.IsFAAssessment(AppID) || CCRS_StateMethods2018.IsQAAssessment(AppID))) return null;
			// Same DisableFieldByB1 arguments as B2a, with FK200614.
			return DisableFieldByB1("FK200614", B1, eFieldStatus.None, eFieldStatus.SystemRequire, true);
		}
		/// <summary>
		/// Same as B5a, with FK200615.
		/// </summary>
		public override IStateResult CCRS_IndicatorsDelirium_B5b(eModuleID AppID, IFieldEdit B1)
		{
			if (!(CCRS_StateMethods2018.IsFAAssessment(AppID) || CCRS_StateMethods2018.IsQAAssessment(AppID)))
				return null;
			// Same arguments as B5a, with FK200615.
			return DisableFieldByB1("FK200615", B1, eFieldStatus.None, eFieldStatus.SystemRequire, true);
		}
		/// <summary>
		/// Same as B5a, with FK200616.
		/// </summary>
		public override IStateResult CCRS_IndicatorsDelirium_B5c(eModuleID AppID, IFieldEdit B1)
		{
			if (!(CCRS_StateMethods2018.IsFAAssessment(AppID) || CCRS_StateMethods2018.IsQAAssessment(AppID)))
				return null;
			// Same arguments as B5a, with FK200616.
			return DisableFieldByB1("FK200616", B1, eFieldStatus.None, eFieldStatus.SystemRequire, true);
		}
		/// <summary>
		/// Same as B5a, with FK200617.
		/// </summary>
		public override IStateResult CCRS_IndicatorsDelirium_B5d(eModuleID AppID, IFieldEdit B1)
		{
			if (!(CCRS_StateMethods2018.IsFAAssessment(AppID) || CCRS_StateMethods2018.IsQAAssessment(AppID)))
				return null;
			// Same arguments as B5a, with FK200617.
			return DisableFieldByB1("FK200617", B1, eFieldStatus.None, eFieldStatus.SystemRequire, true);
		}
		/// <summary>
		/// Same as B5a, with FK200618.
		/// </summary>
		public override IStateResult CCRS_IndicatorsDelirium_B5e(eModuleID AppID, IFieldEdit B1)
		{
			if (!(CCRS_StateMethods2018.IsFAAssessment(AppID) || CCRS_StateMethods2018.IsQAAssessment(AppID)))
				return null;
			// Same arguments as B5a, with FK200618.
			return DisableFieldByB1("FK200618", B1, eFieldStatus.None, eFieldStatus.SystemRequire, true);
		}
		/// <summary>
		/// Same as B5a, with FK200619.
		/// </summary>
		public override IStateResult CCRS_IndicatorsDelirium_B5f(eModuleID AppID, IFieldEdit B1)
		{
			if (!(CCRS_StateMethods2018.IsFAAssessment(AppID) || CCRS_StateMethods2018.IsQAAssessment(AppID)))
				return null;
			// Same arguments as B5a, with FK200619.
			return DisableFieldByB1("FK200619", B1, eFieldStatus.None, eFieldStatus.SystemRequire, true);
		}
		/// <summary>
		/// Same B1-driven pattern, with FK200620.
		/// </summary>
		public override IStateResult CCRS_CognitiveStatus_B6(eModuleID AppID, IFieldEdit B1)
		{
			if (!(CCRS_StateMethods2018.IsFAAssessment(AppID) || CCRS_StateMethods2018.IsQAAssessment(AppID)))
				return null;
			// Same DisableFieldByB1 arguments as B2a, with FK200620.
			return DisableFieldByB1("FK200620", B1, eFieldStatus.None, eFieldStatus.SystemRequire, true);
		}
		/// <summary>
		/// The gate narrows to FA only, so QA modules get null here even though they get results
		/// for the B items.
		/// </summary>
		public override IStateResult CCRS_Hearing_C1(eModuleID AppID, IFieldEdit B1)
		{
			// Only FA modules pass this gate.
			if (!(CCRS_StateMethods2018.IsFAAssessment(AppID)))
				return null;
			// Same DisableFieldByB1 arguments as B2a, with FK200702.
			return DisableFieldByB1("FK200702", B1, eFieldStatus.None, eFieldStatus.SystemRequire, true);
		}
		/// <summary>
		/// Like B3all, the "all" item passes None for both statuses and is FA only.
		/// </summary>
		public override IStateResult CCRS_CommunicationDevices_C2all(eModuleID AppID, IFieldEdit B1)
		{
			if (!(CCRS_StateMethods2018.IsFAAssessment(AppID)))
				return null;
			// None is passed for both statuses, with true.
			return DisableFieldByB1("FK200706", B1, eFieldStatus.None, eFieldStatus.None, true);
		}
		/// <summary>
		/// The C2 items follow the B3 item pattern but use the narrower FA-only gate.
		/// </summary>
		public override IStateResult CCRS_CommunicationDevices_C2a(eModuleID AppID, IFieldEdit B1, IFieldEdit C2all)
		{
			if (!(CCRS_StateMethods2018.IsFAAssessment(AppID)))
				return null;
			// B1, plus C2all matched against "Y", with false, as in B3a.
			return DisableFieldByB1_Other("FK200707", B1, C2all, "Y", eFieldStatus.None, eFieldStatus.SystemRequire, false);
		}
		/// <summary>
		/// Same as C2a, with FK200708.
		/// </summary>
		public override IStateResult CCRS_CommunicationDevices_C2b(eModuleID AppID, IFieldEdit B1, IFieldEdit C2all)
		{
			if (!(CCRS_StateMethods2018.IsFAAssessment(AppID)))
				return null;
			// Same arguments as C2a, with FK200708.
			return DisableFieldByB1_Other("FK200708", B1, C2all, "Y", eFieldStatus.None, eFieldStatus.SystemRequire, false);
		}
		/// <summary>
		/// Same as C2a, with FK200709.
		/// </summary>
		public override IStateResult CCRS_CommunicationDevices_C2c(eModuleID AppID, IFieldEdit B1, IFieldEdit C2all)
		{
			if (!(CCRS_StateMethods2018.IsFAAssessment(AppID)))
				return null;
			// Same arguments as C2a, with FK200709.
			return DisableFieldByB1_Other("FK200709", B1, C2all, "Y", eFieldStatus.None, eFieldStatus.SystemRequire, false);
		}
		/// <summary>
		/// The "all" item for C3. It is FA only and passes None for both statuses.
		/// </summary>
		public override IStateResult CCRS_ModesExpression_C3all(eModuleID AppID, IFieldEdit B1)
		{
			if (!(CCRS_StateMethods2018.IsFAAssessment(AppID)))
				return null;
			// None is passed for both statuses, with true.
			return DisableFieldByB1("FK200712", B1, eFieldStatus.None, eFieldStatus.None, true);
		}
		/// <summary>
		/// C3a to C3f are driven by B1 and by C3all matched against "Y". Their keys run FK200713 to
		/// FK200718.
		/// </summary>
		public override IStateResult CCRS_ModesExpression_C3a(eModuleID AppID, IFieldEdit B1, IFieldEdit C3all)
		{
			if (!(CCRS_StateMethods2018.IsFAAssessment(AppID)))
				return null;
			// Same argument list as C2a, but with C3all as the second field.
			return DisableFieldByB1_Other("FK200713", B1, C3all, "Y", eFieldStatus.None, eFieldStatus.SystemRequire, false);
		}
		/// <summary>
		/// Same as C3a, with FK200714.
		/// </summary>
		public override IStateResult CCRS_ModesExpression_C3b(eModuleID AppID, IFieldEdit B1, IFieldEdit C3all)
		{
			if (!(CCRS_StateMethods2018.IsFAAssessment(AppID)))
				return null;
			// Same arguments as C3a, with FK200714.
			return DisableFieldByB1_Other("FK200714", B1, C3all, "Y", eFieldStatus.None, eFieldStatus.SystemRequire, false);
		}
		/// <summary>
		/// Same as C3a, with FK200715.
		/// </summary>
		public override IStateResult CCRS_ModesExpression_C3c(eModuleID AppID, IFieldEdit B1, IFieldEdit C3all)
		{
			if (!(CCRS_StateMethods2018.IsFAAssessment(AppID)))
				return null;
			// Same arguments as C3a, with FK200715.
			return DisableFieldByB1_Other("FK200715", B1, C3all, "Y", eFieldStatus.None, eFieldStatus.SystemRequire, false);
		}
		/// <summary>
		/// Same as C3a, with FK200716.
		/// </summary>
		public override IStateResult CCRS_ModesExpression_C3d(eModuleID AppID, IFieldEdit B1, IFieldEdit C3all)
		{
			if (!(CCRS_StateMethods2018.IsFAAssessment(AppID)))
				return null;
			// Same arguments as C3a, with FK200716.
			return DisableFieldByB1_Other("FK200716", B1, C3all, "Y", eFieldStatus.None, eFieldStatus.SystemRequire, false);
		}
		/// <summary>
		/// Same as C3a, with FK200717.
		/// </summary>
		public override IStateResult CCRS_ModesExpression_C3e(eModuleID AppID, IFieldEdit B1, IFieldEdit C3all)
		{
			if (!(CCRS_StateMethods2018.IsFAAssessment(AppID)))
				return null;
			// Same arguments as C3a, with FK200717.
			return DisableFieldByB1_Other("FK200717", B1, C3all, "Y", eFieldStatus.None, eFieldStatus.SystemRequire, false);
		}
		/// <summary>
		/// Last of the C3 items, with FK200718.
		/// </summary>
		public override IStateResult CCRS_ModesExpression_C3f(eModuleID AppID, IFieldEdit B1, IFieldEdit C3all)
		{
			if (!(CCRS_StateMethods2018.IsFAAssessment(AppID)))
				return null;
			// Same arguments as C3a, with FK200718.
			return DisableFieldByB1_Other("FK200718", B1, C3all, "Y", eFieldStatus.None, eFieldStatus.SystemRequire, false);
		}
		/// <summary>
		/// The gate returns to FA or QA for C4. It alternates through section C (C5 FA only, C6 and
		/// C7 FA or QA), so check each method before copying one.
		/// </summary>
		public override IStateResult CCRS_SelfUnderstood_C4(eModuleID AppID, IFieldEdit B1)
		{
			if (!(CCRS_StateMethods2018.IsFAAssessment(AppID) || CCRS_StateMethods2018.IsQAAssessment(AppID)))
				return null;
			// Same DisableFieldByB1 arguments as B2a, with FK200732.
			return DisableFieldByB1("FK200732", B1, eFieldStatus.None, eFieldStatus.SystemRequire, true);
		}
		/// <summary>
		/// FA only, unlike C4 and C6.
		/// </summary>
		public override IStateResult CCRS_SpeechClarity_C5(eModuleID AppID, IFieldEdit B1)
		{
			if (!(CCRS_StateMethods2018.IsFAAssessment(AppID)))
				return null;
			// Same DisableFieldByB1 arguments as B2a, with FK200736.
			return DisableFieldByB1("FK200736", B1, eFieldStatus.None, eFieldStatus.SystemRequire, true);
		}
		/// <summary>
		/// FA or QA modules pass this gate.
		/// </summary>
		public override IStateResult CCRS_UnderstandOthers_C6(eModuleID AppID, IFieldEdit B1)
		{
			if (!(CCRS_StateMethods2018.IsFAAssessment(AppID) || CCRS_StateMethods2018.IsQAAssessment(AppID)))
				return null;
			// Same DisableFieldByB1 arguments as B2a, with FK200741.
			return DisableFieldByB1("FK200741", B1, eFieldStatus.None, eFieldStatus.SystemRequire, true);
		}
		/// <summary>
		/// FA or QA modules pass this gate.
		/// </summary>
		public override IStateResult CCRS_ChangeCommunication_C7(eModuleID AppID, IFieldEdit B1)
		{
			if (!(CCRS_StateMethods2018.IsFAAssessment(AppID) || CCRS_StateMethods2018.IsQAAssessment(AppID)))
				return null;
			// Same DisableFieldByB1 arguments as B2a, with FK200746.
			return DisableFieldByB1("FK200746", B1, eFieldStatus.None, eFieldStatus.SystemRequire, true);
		}
		/// <summary>
		/// Every D item shown is FA only and uses the B2a argument list.
		/// </summary>
		public override IStateResult CCRS_Vision_D1(eModuleID AppID, IFieldEdit B1)
		{
			if (!(CCRS_StateMethods2018.IsFAAssessment(AppID)))
				return null;
			// Same DisableFieldByB1 arguments as B2a, with FK200802.
			return DisableFieldByB1("FK200802", B1, eFieldStatus.None, eFieldStatus.SystemRequire, true);
		}
		/// <summary>
		/// Same as D1, with FK200810.
		/// </summary>
		public override IStateResult CCRS_VisionProblem_D2a(eModuleID AppID, IFieldEdit B1)
		{
			if (!(CCRS_StateMethods2018.IsFAAssessment(AppID)))
				return null;
			// Same arguments as D1, with FK200810.
			return DisableFieldByB1("FK200810", B1, eFieldStatus.None, eFieldStatus.SystemRequire, true);
		}
		/// <summary>
		/// Same as D1, with FK200811.
		/// </summary>
		public override IStateResult CCRS_VisionProblem_D2b(eModuleID AppID, IFieldEdit B1)
		{
			if (!(CCRS_StateMethods2018.IsFAAssessment(AppID)))
				return null;
			// Same arguments as D1, with FK200811.
			return DisableFieldByB1("FK200811", B1, eFieldStatus.None, eFieldStatus.SystemRequire, true);
		}
		/// <summary>
		/// Same as D1, with FK200820.
		/// </summary>
		public override IStateResult CCRS_VisualAppliances_D3(eModuleID AppID, IFieldEdit B1)
		{
			if (!(CCRS_StateMethods2018.IsFAAssessment(AppID)))
				return null;
			// Same arguments as D1, with FK200820.
			return DisableFieldByB1("FK200820", B1, eFieldStatus.None, eFieldStatus.SystemRequire, true);
		}
		/// <summary>
		/// The E items go back to the FA-or-QA gate. The state is computed from B1 alone, through
		/// the same DisableFieldByB1 call as B2a, with FK200903.
		/// </summary>
		public override IStateResult CCRS_IndicatorsDepression_E1a(eModuleID AppID, IFieldEdit B1, IFieldEdit E2)
		{
			if (!(CCRS_StateMethods2018.IsFAAssessment(AppID) || CCRS_StateMethods2018.IsQAAssessment(AppID)))
				return null;
			// Only the key and B1 reach the helper here.
			return DisableFieldByB1("FK200903", B1, eFieldStatus.None, eFieldStatus.SystemRequire, true);
		}
		/// <summary>
		/// Same as E1a, with FK200904.
		/// </summary>
		public override IStateResult CCRS_IndicatorsDepression_E1b(eModuleID AppID, IFieldEdit B1, IFieldEdit E2)
		{
			if (!(CCRS_StateMethods2018.IsFAAssessment(AppID) || CCRS_StateMethods2018.IsQAAssessment(AppID)))
				return null;
			// Only the key and B1 reach the helper here.
			return DisableFieldByB1("FK200904", B1, eFieldStatus.None, eFieldStatus.SystemRequire, true);
		}
	}
}
