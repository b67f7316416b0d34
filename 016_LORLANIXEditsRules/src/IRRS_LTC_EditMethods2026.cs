/*
 * Runs field edits on an IRRS LTC module by overriding selected edits of IRRS_LTC_EditMethods2024;
 * every edit not overridden here is inherited unchanged. Each edit reads one field by key, tests
 * its ValidateValue, and then either creates a message on the messages collector or records the
 * edit's message key as not applicable. Many edits hand a field key and message id to inherited
 * checks such as Check_IRRS_0343, Check_IRRS_0382 or Check_ValidValue_0_thru_3. The B11
 * valid-value edits use a private helper that builds a separate message key per field. Some edits
 * first look at the record's assessment type through GetIRRS_LTC_RecordType and skip work when it
 * does not apply.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	/// <summary>
	/// Each override takes the shared messages collector and the module being edited, and reports
	/// its result only through calls on the messages collector.
	/// </summary>
	public class IRRS_LTC_EditMethods2026 : IRRS_LTC_EditMethods2024
	{
		public IRRS_LTC_EditMethods2026(Iirrs_LTCEditsLookUps lookups)
			: base(null) { }

		#region "Sections of Data/Edits"

		#region "Administrative Data [A]"

		#region "A2 Administrative Data > Client Information"
		//edit: A2a.Length
		public override void Sex_A2a_Length(IMessages messages, IModule module)
		{
			// Passes 17 as the length argument to the inherited maximum-length check on the Sex
			// field.
			Check_MaximumLength(messages, module, FieldKeysIRRS_LTC.Sex, 17);
		}
		//edit: A2a.ValidValues
		public override void Sex_A2a_ValidValues(IMessages messages, IModule module)
		{
			IFieldElement element = module.GetFieldElement(FieldKeysIRRS_LTC.Sex);
			string value = element.ValidateValue;

			// A blank value skips the validator and falls through to the not-applicable branch, so
			// only a non-empty value can raise InvalidData_A2a_2026. For example, "" gives not
			// applicable, while a value that SexValidator2026 rejects gives the error on the
			// field's CIHI header.
			if (value.Length > 0 && !Validators.SexValidator2026(value))
				messages.Create("InvalidData_A2a_2026", "InvalidData_A2a_2026", element.FieldDetail.CIHI_Header, 0, element);
			else
				messages.AddNotApplicableMessageKey("InvalidData_A2a_2026");
		}

		//edit: A2b.ValidValue
		public override void GenderId_A2b_ValidValues(IMessages messages, IModule module)
		{
			//skip all edits for A2b for "A-DA All" assessment type.
			//otherwise, treated the same for all other assessment types.
			if (GetIRRS_LTC_RecordType.GetRecordType(module).Is_AT_ApplicableTo_DtAll())
			{
				// This early exit records nothing, neither an error nor a not-applicable key for
				// InvalidData_A2b_2026. Mammogram_O1g_0322, by contrast, adds its not-applicable
				// key when the assessment type does not match.
				return;
			}

			IFieldElement element = module.GetFieldElement(FieldKeysIRRS_LTC.GenderId);
			string value = element.ValidateValue;

			// Same pattern as the A2a edit: blank passes, and a non-empty value must satisfy
			// GenderIdentityValidator2026.
			if (value.Length > 0 && !Validators.GenderIdentityValidator2026(value))
				messages.Create("InvalidData_A2b_2026", "InvalidData_A2b_2026", element.FieldDetail.CIHI_Header, 0, element);
			else
				messages.AddNotApplicableMessageKey("InvalidData_A2b_2026");
		}

		//edit: A2b.Length
		public override void GenderId_A2b_Length(IMessages messages, IModule module)
		{
		}

		#endregion
		#endregion

		#region "B: Client Management Data"
		#region "B3: Client Management Data > Cultural Identity"
		//edit: B3a.ValidValue
		//Valid Values: {0, 1, ASKU, ASKD, UNK, Blank}
		public override void IndiginousIdentity_B3a_ValidValue(IMessages messages, IModule module)
		{
			// All three B3 identity fields run the same inherited check with the same trailing
			// argument 1; only the field key differs.
			Check_ValidValue_0_1_ASKU_ASKD_UNK(messages, module, FieldKeysIRRS_LTC.FirstNations, 1);
		}

		//edit: B3b.ValidValue
		//Valid Values: {0, 1, ASKU, ASKD, UNK, Blank}
		public override void IndiginousIdentity_B3b_ValidValue(IMessages messages, IModule module)
		{
			Check_ValidValue_0_1_ASKU_ASKD_UNK(messages, module, FieldKeysIRRS_LTC.Métis, 1);
		}

		//edit: B3c.ValidValue
		//Valid Values: {0, 1, ASKU, ASKD, UNK, Blank}
		public override void IndiginousIdentity_B3c_ValidValue(IMessages messages, IModule module)
		{
			Check_ValidValue_0_1_ASKU_ASKD_UNK(messages, module, FieldKeysIRRS_LTC.Inuit, 1);
		}
		#endregion
		#region "B11: Client Management Data > Ethno-racial Group"

		#region "Edits"
		//edit: B11a.ValidValue
		public override void RacializedGroup_B11a_ValidValue(IMessages messages, IModule module)
		{
			// Each B11 field accepts blank, "0", or the one code passed as the last argument. The
			// codes are compared as exact strings, so the spelling and case of a code decide what
			// passes.
			CheckRacializedGroupValidateValue(messages, module, FieldKeysIRRS_LTC.RG_B11a_Black, "413464008");
		}
		//edit: B11b.ValidValue
		public override void RacializedGroup_B11b_ValidValue(IMessages messages, IModule module)
		{
			CheckRacializedGroupValidateValue(messages, module, FieldKeysIRRS_LTC.RG_B11b_EastAsian, "26621000087107");
		}
		//edit: B11c.ValidValue
		public override void RacializedGroup_B11c_ValidValue(IMessages messages, IModule module)
		{
			CheckRacializedGroupValidateValue(messages, module, FieldKeysIRRS_LTC.RG_B11c_Indigenous, "26631000087109");
		}
		//edit: B11d.ValidValue
		public override void RacializedGroup_B11d_ValidValue(IMessages messages, IModule module)
		{
			CheckRacializedGroupValidateValue(messages, module, FieldKeysIRRS_LTC.RG_B11d_LatinAmerican, "26641000087103");
		}
		//edit: B11e.ValidValue
		public override void RacializedGroup_B11e_ValidValue(IMessages messages, IModule module)
		{
			CheckRacializedGroupValidateValue(messages, module, FieldKeysIRRS_LTC.RG_B11e_MiddleEastern, "26651000087100");
		}
		//edit: B11f.ValidValue
		public override void RacializedGroup_B11f_ValidValue(IMessages messages, IModule module)
		{
			CheckRacializedGroupValidateValue(messages, module, FieldKeysIRRS_LTC.RG_B11f_SouthAsian, "28291000087106");
		}
		//edit: B11g.ValidValue
		public override void RacializedGroup_B11g_ValidValue(IMessages messages, IModule module)
		{
			CheckRacializedGroupValidateValue(messages, module, FieldKeysIRRS_LTC.RG_B11g_SoutheastAsian, "26661000087102");
		}
		//edit: B11h.ValidValue
		public override void RacializedGroup_B11h_ValidValue(IMessages messages, IModule module)
		{
			CheckRacializedGroupValidateValue(messages, module, FieldKeysIRRS_LTC.RG_B11h_White, "413773004");
		}
		//edit: B11i.ValidValue
		public override void RacializedGroup_B11i_ValidValue(IMessages messages, IModule module)
		{
			// Non-numeric codes such as "OTH", "asked-declined", "ASKU" and "UNK" are compared in
			// the same exact-match way as the numeric codes above.
			CheckRacializedGroupValidateValue(messages, module, FieldKeysIRRS_LTC.RG_B11i_AnotherRaceCategory, "OTH");
		}
		//edit: B11j.ValidValue
		public override void RacializedGroup_B11j_ValidValue(IMessages messages, IModule module)
		{
			CheckRacializedGroupValidateValue(messages, module, FieldKeysIRRS_LTC.RG_B11j_PreferNotToAnswer, "asked-declined");
		}
		//edit: B11k.ValidValue
		public override void RacializedGroup_B11k_ValidValue(IMessages messages, IModule module)
		{
			CheckRacializedGroupValidateValue(messages, module, FieldKeysIRRS_LTC.RG_B11k_AskedButUnknown, "ASKU");
		}
		//edit: B11l.ValidValue
		public override void RacializedGroup_B11l_ValidValue(IMessages messages, IModule module)
		{
			CheckRacializedGroupValidateValue(messages, module, FieldKeysIRRS_LTC.RG_B11l_Unknown, "UNK");
		}

		#endregion
		#region "IRRS"
		//IRRS_0343_2026
		//0343			V1.20	B11a	0,1,2,3,4,5,6,7,8,O,J,K,L or Blank
		/// <summary>
		/// IRRS_0343_2026
		/// V1.20	0343
		/// B11a	0,1,2,3,4,5,6,7,8,O,J,K,L or Blank
		/// B11b	0,1,2,3,4,5,6,7,8,O,J,K,L or Blank
		/// B11c	0,1,2,3,4,5,6,7,8,O,J,K,L or Blank
		/// B11d	0,1,2,3,4,5,6,7,8,O,J,K,L or Blank
		/// B11e	0,1,2,3,4,5,6,7,8,O,J,K,L or Blank
		/// B11f	0,1,2,3,4,5,6,7,8,O,J,K,L or Blank
		/// B11g	0,1,2,3,4,5,6,7,8,O,J,K,L or Blank
		/// B11h	0,1,2,3,4,5,6,7,8,O,J,K,L or Blank
		/// B11i	0,1,2,3,4,5,6,7,8,O,J,K,L or Blank
		/// B11j	0,1,2,3,4,5,6,7,8,O,J,K,L or Blank
		/// B11k	0,1,2,3,4,5,6,7,8,O,J,K,L or Blank
		/// B11l	0,1,2,3,4,5,6,7,8,O,J,K,L or Blank
		/// </summary>
		public override void RacializedGroup_B11a_0343(IMessages messages, IModule module)
		{
			// All twelve B11 fields, a through l, go through the inherited Check_IRRS_0343 under
			// the single message id IRRS_0343_2026. Which field raised the message comes from the
			// field key, not from the id.
			Check_IRRS_0343(messages, module, FieldKeysIRRS_LTC.RG_B11a_Black, "IRRS_0343_2026");
		}
		/// <summary>
		/// IRRS_0343_2026
		/// </summary>
		public override void RacializedGroup_B11b_0343(IMessages messages, IModule module)
		{
			Check_IRRS_0343(messages, module, FieldKeysIRRS_LTC.RG_B11b_EastAsian, "IRRS_0343_2026");
		}
		/// <summary>
		/// IRRS_0343_2026
		/// </summary>
		public override void RacializedGroup_B11c_0343(IMessages messages, IModule module)
		{
			Check_IRRS_0343(messages, module, FieldKeysIRRS_LTC.RG_B11c_Indigenous, "IRRS_0343_2026");
		}
		/// <summary>
		/// IRRS_0343_2026
		/// </summary>
		public override void RacializedGroup_B11d_0343(IMessages messages, IModule module)
		{
			Check_IRRS_0343(messages, module, FieldKeysIRRS_LTC.RG_B11d_LatinAmerican, "IRRS_0343_2026");
		}
		/// <summary>
		/// IRRS_0343_2026
		/// </summary>
		public override void RacializedGroup_B11e_0343(IMessages messages, IModule module)
		{
			Check_IRRS_0343(messages, module, FieldKeysIRRS_LTC.RG_B11e_MiddleEastern, "IRRS_0343_2026");
		}
		/// <summary>
		/// IRRS_0343_2026
		/// </summary>
		public override void RacializedGroup_B11f_0343(IMessages messages, IModule module)
		{
			Check_IRRS_0343(messages, module, FieldKeysIRRS_LTC.RG_B11f_SouthAsian, "IRRS_0343_2026");
		}
		/// <summary>
		/// IRRS_0343_2026
		/// </summary>
		public override void RacializedGroup_B11g_0343(IMessages messages, IModule module)
		{
			Check_IRRS_0343(messages, module, FieldKeysIRRS_LTC.RG_B11g_SoutheastAsian, "IRRS_0343_2026");
		}
		/// <summary>
		/// IRRS_0343_2026
		/// </summary>
		public override void RacializedGroup_B11h_0343(IMessages messages, IModule module)
		{
			Check_IRRS_0343(messages, module, FieldKeysIRRS_LTC.RG_B11h_White, "IRRS_0343_2026");
		}
		/// <summary>
		/// IRRS_0343_2026
		/// </summary>
		public override void RacializedGroup_B11i_0343(IMessages messages, IModule module)
		{
			Check_IRRS_0343(messages, module, FieldKeysIRRS_LTC.RG_B11i_AnotherRaceCategory, "IRRS_0343_2026");
		}
		/// <summary>
		/// IRRS_0343_2026
		/// </summary>
		public override void RacializedGroup_B11j_0343(IMessages messages, IModule module)
		{
			Check_IRRS_0343(messages, module, FieldKeysIRRS_LTC.RG_B11j_PreferNotToAnswer, "IRRS_0343_2026");
		}
		/// <summary>
		/// IRRS_0343_2026
		/// </summary>
		public override void RacializedGroup_B11k_0343(IMessages messages, IModule module)
		{
			Check_IRRS_0343(messages, module, FieldKeysIRRS_LTC.RG_B11k_AskedButUnknown, "IRRS_0343_2026");
		}
		/// <summary>
		/// IRRS_0343_2026
		/// </summary>
		public override void RacializedGroup_B11l_0343(IMessages messages, IModule module)
		{
			Check_IRRS_0343(messages, module, FieldKeysIRRS_LTC.RG_B11l_Unknown, "IRRS_0343_2026");
		}
		#endregion"IRRS"
		#endregion
		#endregion

		#region "I: Cognition and Communication"
		#region "I1: Cognition and Communication >Diagnosis"
		//edit: il1z
		public override void AcquiredBrainInjury_il1z_ValidValues(IMessages messages, IModule module)
		{
			// The twenty diagnosis edits in this region all call Check_ValidValue_0_thru_3 with
			// the same trailing argument 1 and differ only in field key. A new diagnosis field
			// follows the same one-line pattern.
			Check_ValidValue_0_thru_3(messages, module, FieldKeysIRRS_LTC.AcquiredBrainInjury, 1);
		}
		//edit: il1cc
		public override void CerebralPalsy_il1cc_ValidValues(IMessages messages, IModule module)
		{
			Check_ValidValue_0_thru_3(messages, module, FieldKeysIRRS_LTC.CerebralPalsy, 1);
		}
		//edit: il1wwww
		public override void Tuberculosis_il1wwww_ValidValues(IMessages messages, IModule module)
		{
			Check_ValidValue_0_thru_3(messages, module, FieldKeysIRRS_LTC.Tuberculosis, 1);
		}
		//edit: il1nnnn
		public override void ClostridiumDifficile_il1nnnn_ValidValues(IMessages messages, IModule module)
		{
			Check_ValidValue_0_thru_3(messages, module, FieldKeysIRRS_LTC.ClostridiumDifficile, 1);
		}
		//edit: il1dd
		public override void DownSyndrome_il1dd_ValidValues(IMessages messages, IModule module)
		{
			Check_ValidValue_0_thru_3(messages, module, FieldKeysIRRS_LTC.DownSyndrome, 1);
		}
		//edit: il1vv
		public override void HuntingtonsDisease_il1vv_ValidValues(IMessages messages, IModule module)
		{
			Check_ValidValue_0_thru_3(messages, module, FieldKeysIRRS_LTC.HuntingtonsDisease, 1);
		}
		//edit: il1xxxx
		public override void MultidrugResistantOrganism_il1xxxx_ValidValues(IMessages messages, IModule module)
		{
			Check_ValidValue_0_thru_3(messages, module, FieldKeysIRRS_LTC.MultidrugResistantOrganism, 1);
		}
		//edit: il1yyyy
		public override void HIVAIDS_il1yyyy_ValidValues(IMessages messages, IModule module)
		{
			Check_ValidValue_0_thru_3(messages, module, FieldKeysIRRS_LTC.HIV_AIDS, 1);
		}
		//edit: il1ttt
		public override void MotorNeuronDiseaseALS_il1ttt_ValidValues(IMessages messages, IModule module)
		{
			Check_ValidValue_0_thru_3(messages, module, FieldKeysIRRS_LTC.MotorNeuronDiseaseALS, 1);
		}
		//edit: il1oe
		public override void AutismSpectrumDisorder_il1oe_ValidValues(IMessages messages, IModule module)
		{
			Check_ValidValue_0_thru_3(messages, module, FieldKeysIRRS_LTC.AutismSpectrumDisorder, 1);
		}
		//edit: il1ddddd
		public override void RespiratoryInfectionDuringLast90Days_cihil1ddddd_ValidValues(IMessages messages, IModule module)
		{
			Check_ValidValue_0_thru_3(messages, module, FieldKeysIRRS_LTC.RespiratoryInfectionDuringLast90Days, 1);
		}
		//edit: il1tttt
		public override void PostTraumaticStressDisorder_il1tttt_ValidValues(IMessages messages, IModule module)
		{
			Check_ValidValue_0_thru_3(messages, module, FieldKeysIRRS_LTC.PostTraumaticStressDisorder, 1);
		}
		//edit: il1pppp
		public override void AtrialFibrillation_il1pppp_ValidValues(IMessages messages, IModule module)
		{
			Check_ValidValue_0_thru_3(messages, module, FieldKeysIRRS_LTC.AtrialFibrillation, 1);
		}
		//edit: il1ee
		public override void OtherIntellectualDisability_il1ee_ValidValues(IMessages messages, IModule module)
		{
			Check_ValidValue_0_thru_3(messages, module, FieldKeysIRRS_LTC.OtherIntellectualDisability, 1);
		}
		//edit: il1vvv
		public override void ChronicHepatitis_il1vvv_ValidValues(IMessages messages, IModule module)
		{
			Check_ValidValue_0_thru_3(messages, module, FieldKeysIRRS_LTC.ChronicHepatitis, 1);
		}
		//edit: il1ssss
		public override void PeripheralVascularDisease_il1ssss_ValidValues(IMessages messages, IModule module)
		{
			Check_ValidValue_0_thru_3(messages, module, FieldKeysIRRS_LTC.PeripheralVascularDisease, 1);
		}
		//edit: il1bbbbb
		public override void ChronicKidneyDisease_il1bbbbb_ValidValues(IMessages messages, IModule module)
		{
			Check_ValidValue_0_thru_3(messages, module, FieldKeysIRRS_LTC.ChronicKidneyDisease, 1);
		}
		//edit: il1ff
		public override void SeizureDisordersOrEpilepsy_il1ff_ValidValues(IMessages messages, IModule module)
		{
			Check_ValidValue_0_thru_3(messages, module, FieldKeysIRRS_LTC.SeizureDisordersOrEpilepsy, 1);
		}
		//edit: il1jj
		public override void Arthritis_il1jj_ValidValues(IMessages messages, IModule module)
		{
			Check_ValidValue_0_thru_3(messages, module, FieldKeysIRRS_LTC.Arthritis, 1);
		}
		//edit: il1uuuu
		public override void SepsisDuringLast30Days_il1uuuu_ValidValues(IMessages messages, IModule module)
		{
			Check_ValidValue_0_thru_3(messages, module, FieldKeysIRRS_LTC.SepsisDuringLast30Days, 1);
		}
		#endregion
		#endregion

		#region "O: Health Conditions"
		#region "O1: Other Health Conditions"
		//edit: 0322
		public override void Mammogram_O1g_0322(IMessages messages, IModule module)
		{
			// The rule runs only for the assessment types this predicate accepts; any other type
			// records IRRS_0322_2026 as not applicable.
			if (GetIRRS_LTC_RecordType.GetRecordType(module).Is_AT_ApplicableTo_FA_RRA_RA_SCSA_DaAll())
			{
				IFieldElement sex = module.GetFieldElement(FieldKeysIRRS_LTC.Sex);
				IFieldElement mammograms = module.GetFieldElement(FieldKeysIRRS_LTC.Mammogram);

				string sexValidateValue = module.GetFieldElement(FieldKeysIRRS_LTC.Sex).ValidateValue;
				string mammogramsValidateValue = module.GetFieldElement(FieldKeysIRRS_LTC.Mammogram).ValidateValue;

				//Otherhealthcondition.O1g must be 0 or 1 if sex is female (F or 32570691000036108)
				if (((sexValidateValue == "F") || (sexValidateValue == "32570691000036108")) && ((mammogramsValidateValue != "0") && (mammogramsValidateValue != "1")))
					messages.Create("IRRS_0322_2026", "IRRS_0322_2026", mammograms.FieldDetail.CIHI_Header, 0, mammograms, sex);
				else
					messages.AddNotApplicableMessageKey("IRRS_0322_2026");
			}
			else
				messages.AddNotApplicableMessageKey("IRRS_0322_2026");
		}
		#endregion
		#region "N1: Other Health Conditions > Medication"
		/// <summary>
		/// The N1b2 Dose edits pass the field key as the literal string "FK702806"; the N1g1
		/// DrugIdNumber edits use the FieldKeysIRRS_LTC constant.
		/// </summary>
		public override void Dose_N1b2_0405(IMessages messages, IModule module)
		{
			// Dose and DrugIdNumber share the inherited Check_IRRS_0405, and below they also share
			// Check_IRRS_0382; only the field key differs.
			Check_IRRS_0405(messages, module, "FK702806");
		}
		public override void DrugIdNumber_N1g1_0382(IMessages messages, IModule module)
		{
			Check_IRRS_0382(messages, module, FieldKeysIRRS_LTC.DrugIdNumber);
		}
		public override void DrugIdNumber_N1g1_0405(IMessages messages, IModule module)
		{
			Check_IRRS_0405(messages, module, FieldKeysIRRS_LTC.DrugIdNumber);
		}
		public override void Dose_N1b2_0382(IMessages messages, IModule module)
		{
			Check_IRRS_0382(messages, module, "FK702806");
		}
		#endregion
		#endregion
		//edit: 0328
		public override void ResponsibilityForPaymentUnknown_A7k_0328(IMessages messages, IModule module)
		{
		}

		#region "Helper Methods"

		/// <summary>
		/// Checks that a racialized group field is blank, 0 or its own allowed value.
		/// </summary>
		private void CheckRacializedGroupValidateValue(IMessages messages, IModule module, string fieldKey, string allowedValidateValue)
		{
			// When the module has no field for this key, the method returns without recording
			// anything, not even a not-applicable key.
			if (module.Fields.FieldExists(fieldKey))
			{
				IFieldElement element = module.GetFieldElement(fieldKey);

				// The message key joins the shared prefix with the field's CIHI_ID, so each of the
				// twelve B11 fields gets its own key while all share the message id
				// InvalidDataB11. The not-applicable branch below uses the same per-field key, so
				// error and not-applicable results line up by field.
				string messageKey = "InvalidDataB11" + "_" + element.FieldDetail.CIHI_ID;

				string elementValidateValue = element.ValidateValue;

				// Blank and "0" always pass, whatever the allowed value is. For example, with
				// allowed value "ASKU": "" passes, "0" passes, "ASKU" passes, and "1" or "UNK"
				// fails.
				if (element.ValidateValue.Length > 0 && elementValidateValue != "0" && elementValidateValue != allowedValidateValue)
				{
					// A space is appended to the CIHI header before it is handed to Create; the
					// other edits here pass the header unchanged.
					messages.Create("InvalidDataB11", messageKey, element.FieldDetail.CIHI_Header + " ", 0, element);
				}
				else
				{
					messages.AddNotApplicableMessageKey(messageKey);
				}
			}
		}
		#endregion
		#endregion
	}
}
