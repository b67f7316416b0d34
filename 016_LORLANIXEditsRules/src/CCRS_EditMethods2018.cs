using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
namespace LORLANIX.EditsRules
{
	/// <summary>
	/// Summary description for CCRS_EditMethods.
	/// </summary>
	public partial class CCRS_EditMethods2018 : CCRS_EditMethodsBase
	{
		public override void HealthCardNumber_AA5a_C1055_QC(IMessages messages, IModule module)
		{
			//The value entered MUST be in the valid province, if Province = "QC"
			//check for admission/update records only
			string recordTypeStr = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];
			// Records of any type other than "AD" or "UP" return here with neither an error nor a
			// not-applicable key, so the rule leaves no trace for them.
			if (recordTypeStr != "AD"
			&& recordTypeStr != "UP")
			{
				return;
			}
			var fk200130 = module.GetFieldElement("FK200130");
			var fk200132 = module.GetFieldElement("FK200132");
			// A type value of "0" skips the format check even for a QC card, and the record is
			// then marked not applicable.
			if (cCommonMethods.GetFieldValidValue(fk200132) == "QC" && cCommonMethods.GetFieldValidValue(fk200130) != "0")
			{
				if (!cHealthCareNumberProvincialValidations.Execute(cCommonMethods.GetFieldValidValue(fk200130), cCommonMethods.GetFieldValidValue(fk200132)))
				{
					// Returning here keeps the rule from reporting an error and a not-applicable
					// key for the same record.
					messages.Create("HCN_AA5a_InvalidFormat", "AA5a_C1055_QC", "", 0, fk200130, fk200132);
					return;
				}
			}
			messages.AddNotApplicableMessageKey("AA5a_C1055_QC");
		}

		public override void HealthCardNumber_AA5a_C1056_SK(IMessages messages, IModule module)
		{
			//The value entered MUST be in the valid province, if Province = "SK"
			//check for admission/update records only
			string recordTypeStr = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];
			if (recordTypeStr != "AD"
			&& recordTypeStr != "UP")
			{
				return;
			}
			var fk200130 = module.GetFieldElement("FK200130");
			var fk200132 = module.GetFieldElement("FK200132");
			// This is the same check as the QC rule with only the province code changed, so the
			// two rules must be kept in step.
			if (cCommonMethods.GetFieldValidValue(fk200132) == "SK" && cCommonMethods.GetFieldValidValue(fk200130) != "0")
			{
				if (!cHealthCareNumberProvincialValidations.Execute(cCommonMethods.GetFieldValidValue(fk200130), cCommonMethods.GetFieldValidValue(fk200132)))
				{
					messages.Create("HCN_AA5a_InvalidFormat", "AA5a_C1056_SK", "", 0, fk200130, fk200132);
					return;
				}
			}
			messages.AddNotApplicableMessageKey("AA5a_C1056_SK");
		}

		public override void HealthCardNumber_AA5a_C1057_YT(IMessages messages, IModule module)
		{
			//The value entered MUST be in the valid province, if Province = "YT"
			//check for admission/update records only
			string recordTypeStr = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];
			if (recordTypeStr != "AD"
			&& recordTypeStr != "UP")
			{
				return;
			}
			var fk200130 = module.GetFieldElement("FK200130");
			var fk200132 = module.GetFieldElement("FK200132");
			// This is the same check as the QC rule with only the province code changed, so the
			// two rules must be kept in step.
			if (cCommonMethods.GetFieldValidValue(fk200132) == "YT" && cCommonMethods.GetFieldValidValue(fk200130) != "0")
			{
				if (!cHealthCareNumberProvincialValidations.Execute(cCommonMethods.GetFieldValidValue(fk200130), cCommonMethods.GetFieldValidValue(fk200132)))
				{
					messages.Create("HCN_AA5a_InvalidFormat", "AA5a_C1057_YT", "", 0, fk200130, fk200132);
					return;
				}
			}
			messages.AddNotApplicableMessageKey("AA5a_C1057_YT");
		}

		public override void HealthCardNumber_AA5a_C1058(IMessages messages, IModule module)
		{
			//if Province = "99", Type of Health Card Number = "1" (unknown)
			//check for admission/update records only
			string recordTypeStr = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];
			if (recordTypeStr != "AD"
			&& recordTypeStr != "UP")
			{
				return;
			}
			var fk200130 = module.GetFieldElement("FK200130");
			var fk200132 = module.GetFieldElement("FK200132");
			// This rule and AA5b_C1059 check the same pairing from both sides. Here province "99"
			// requires type "1", and there type "1" requires province "99".
			if (cCommonMethods.GetFieldValidValue(fk200132) == "99")
			{
				if (cCommonMethods.GetFieldValidValue(fk200130) != "1") //Type of Health Card Number = "1" (unknown)
				{
					messages.Create("AA5a_C1058_99", fk200130, fk200132);
					return;
				}
			}
			messages.AddNotApplicableMessageKey("AA5a_C1058_99");
		}

		/// <remarks>
		/// If Type of Health Card Number  (AA5a) = 5 (none) then Health Card Number must be blank
		/// This is only a warning as per version 4.9.5 edit changes
		/// </remarks>
		public override void HealthCardNumber_AA5a_C1205(IMessages messages, IModule module)
		{
			//check for admission record only
			string recordTypeStr = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];
			if (recordTypeStr != "AD")
			{
				return;
			}
			var fk200150 = module.GetFieldElement("FK200150");
			var fk200130 = module.GetFieldElement("FK200130");

			// The error fires only when FK200130 is blank and FK200150 is "1". Any other
			// combination, including both blank with FK200150 not "1", is not applicable.
			if (cCommonMethods.GetFieldValidValue(fk200130).Length == 0 && cCommonMethods.GetFieldValidValue(fk200150) == "1")
			{
				messages.Create("AA5a_C1205", fk200150, fk200130);
			}
			else
			{
				messages.AddNotApplicableMessageKey("AA5a_C1205");
			}
		}

		public override void HealthCardNumber_AA5a_C1218(IMessages messages, IModule module)
		{
			//ITR Required Conditional Require checks
			//If Type of Health Card Number  (AA5a) = "1" then Health Card Number and Province Issuing Health Card Number must be blank
			//check for admission record only
			string recordTypeStr = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];
			if (recordTypeStr != "AD")
			{
				return;
			}
			var fk200130 = module.GetFieldElement("FK200130");
			var fk200132 = module.GetFieldElement("FK200132");

			// This acts as an exclusive-or on blankness. Exactly one of the two fields filled is
			// reported, while both blank or both filled passes.
			if ((cCommonMethods.GetFieldValidValue(fk200130).Length == 0 && cCommonMethods.GetFieldValidValue(fk200132).Length > 0)
				|| (cCommonMethods.GetFieldValidValue(fk200130).Length > 0 && cCommonMethods.GetFieldValidValue(fk200132).Length == 0))
			{
				messages.Create("AA5a_C1218", fk200130, fk200132);
			}
			else
			{
				messages.AddNotApplicableMessageKey("AA5a_C1218");
			}
		}

		#region Medication Edits
		//This has been adjusted to MOHLTC 3.26 Manuals
		public override void AmountMedication_U4_C1332(IMessages messages, IModule module)
		{
			//check that there is no entry for Number Per Dose, while there IS an entry for Amount Medication
			foreach (var fee in module.Fields["FK202402"].FieldElements as IEnumerable<IFieldElement>)
			{
				// The loop stops at the first occurrence that reports, so a module gets at most
				// one C1332 message and later occurrences go unchecked. Occurrences are counted
				// from FK202402, and each number is used to fetch its FK202406/FK202403 pair.
				if (CheckAmountMedication_U4_C1332(messages, module.GetFieldElement("FK202406", fee.OccurrenceNumber), module.GetFieldElement("FK202403", fee.OccurrenceNumber)))
					return;
			}
		}

		private bool CheckAmountMedication_U4_C1332(IMessages messages, IFieldElement amountMedication, IFieldElement U1)
		{
			// C1332 - U4, U4.1 Amount Medication has already been entered for this Medication Code
			string EDIT_ID = "U4_C1332";

			// The zero default makes a non-numeric amount fall below the range check below and be
			// reported.
			int amountInt = 0;
			string u1Str = cCommonMethods.GetFieldValidValue(U1);
			string amountStr = cCommonMethods.GetFieldValidValue(amountMedication);

			// With no FK202403 entry there is nothing to pair with. The method returns without an
			// error or a not-applicable key, and the loop moves on.
			if (u1Str.Length < 1)
			{
				return false;
			}
			if (cCommonMethods.IsNumber(amountStr))
			{
				amountInt = cCommonMethods.ParseInteger(amountStr);
			}
			// Valid amounts are whole numbers from 1 to 9999. For example, "12" passes, while "0",
			// "10000", "abc" and blank are all reported.
			if (amountStr.Length < 1 || amountInt < 1 || amountInt > 9999)
			{
				messages.Create(EDIT_ID, amountMedication);
				return true;
			}
			// This key is added once for every occurrence that passes, so it can be recorded
			// several times for one module.
			messages.AddNotApplicableMessageKey(EDIT_ID);
			return false;
		}

		// If PRN value = E/I then Number per Dose is required
		public override void PRN_NumberOfDoses_U5_C1185(IMessages messages, IModule module)
		{
			foreach (var fee in module.Fields["FK202402"].FieldElements as IEnumerable<IFieldElement>)
			{
				// As in C1332, the first occurrence that reports ends the loop.
				if (CheckPRN_NumberOfDoses_U5_C1185(messages, module.GetFieldElement("FK202405", fee.OccurrenceNumber), module.GetFieldElement("FK202407", fee.OccurrenceNumber)))
					return;
			}
		}

		private bool CheckPRN_NumberOfDoses_U5_C1185(IMessages messages, IFieldElement prn, IFieldElement doses)
		{
			// C1185 - U5, U5.1 If PRN value = E/I then Number per Dose is required
			string EDIT_ID = "U5_C1185";

			string prnStr = cCommonMethods.GetFieldValidValue(prn);
			string dosesStr = cCommonMethods.GetFieldValidValue(doses);

			// The match is exact and case-sensitive against "PRN", so any other spelling of the
			// value never triggers the error.
			if (prnStr == "PRN" && dosesStr.Length == 0)
			{
				messages.Create(EDIT_ID, prn, doses);
				return true;
			}
			messages.AddNotApplicableMessageKey(EDIT_ID);
			return false;
		}
		#endregion


		public override void ProvinceIssuingHCN_AA5b_C1059(IMessages messages, IModule module)
		{
			//if Province not = “99”, Type of Health Card Number  (AA5a) = not = “1”
			//check for admission/update records only
			string recordTypeStr = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];
			if (recordTypeStr != "AD"
			&& recordTypeStr != "UP")
			{
				return;
			}
			var fk200130 = module.GetFieldElement("FK200130");
			var fk200132 = module.GetFieldElement("FK200132");

			// This is the reverse direction of AA5a_C1058. Type "1" with any province other than
			// "99" is reported, including a blank province.
			if (cCommonMethods.GetFieldValidValue(fk200130) == "1")
			{
				if (cCommonMethods.GetFieldValidValue(fk200132) != "99") //Type of Health Card Number = "1" (unknown)
				{
					messages.Create("AA5b_C1059", fk200130, fk200132);
					return;
				}
			}
			messages.AddNotApplicableMessageKey("AA5b_C1059");
		}

		/// <remarks>
		/// If Type of Health Card Number  (AA5a) = 5 (none) then Province Issuing Health Card Number must be blank
		/// This is only a warning as per version 4.9.5 edit changes
		/// </remarks>
		public override void ProvinceIssuingHCN_AA5b_C1206(IMessages messages, IModule module)
		{
			//check for admission record only
			string recordTypeStr = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];
			if (recordTypeStr != "AD")
			{
				return;
			}
			var healthCardTypeFE = module.GetFieldElement("FK200150");
			var fk200132 = module.GetFieldElement("FK200132");

			// This uses FK200150 as the condition and reports only the province field.
			if (cCommonMethods.GetFieldValidValue(healthCardTypeFE) == "1" && cCommonMethods.GetFieldValidValue(fk200132).Length == 0)
			{
				messages.Create("AA5b_C1206", fk200132);
			}
			else
			{
				messages.AddNotApplicableMessageKey("AA5b_C1206");
			}
		}

		public override void ProvinceIssuingHCN_AA5b_C1218(IMessages messages, IModule module)
		{
			//ITR Required Conditional Require checks
			//If Type of Health Card Number  (AA5a) = "1" then Health Card Number and Province Issuing Health Card Number must be blank
			//check for admission/update records only
			string recordTypeStr = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];
			if (recordTypeStr != "AD"
			&& recordTypeStr != "UP")
			{
				return;
			}
			var fk200130 = module.GetFieldElement("FK200130");
			var fk200132 = module.GetFieldElement("FK200132");

			// This is the same exclusive-or test as AA5a_C1218, but it also runs for "UP" records
			// and passes only the province field to the message.
			if ((cCommonMethods.GetFieldValidValue(fk200130).Length > 0 && cCommonMethods.GetFieldValidValue(fk200132).Length == 0)
				|| (cCommonMethods.GetFieldValidValue(fk200132).Length > 0 && cCommonMethods.GetFieldValidValue(fk200130).Length == 0))
			{
				messages.Create("AA5b_C1218", fk200132);
			}
			else
			{
				messages.AddNotApplicableMessageKey("AA5b_C1218");
			}
		}

		public override void HealthRegisterNumber_A6b_C1000(IMessages messages, IModule module)
		{
			//check for admission records only
			if (module.ModuleElement.RecordElement[eRecordSettingKey.RecordType] != "AD")
			{
				return;
			}
			var fk200212 = module.GetFieldElement("FK200212");
			// A value is accepted only if it falls between 1 and 99999. For example, "100000" is
			// reported.
			long workingHealthRegisterNumber = cCommonMethods.ParseLong(cCommonMethods.GetFieldValidValue(fk200212));

			if (workingHealthRegisterNumber < 1 || workingHealthRegisterNumber > 99999)
			{
				messages.Create("A6b_C1000", fk200212);
			}
			else
			{
				messages.AddNotApplicableMessageKey("A6b_C1000");
			}
		}

		public override void AdmitFrom_AB2b_C1082(IMessages messages, IModule module)
		{
			//if "Admitted From" = "Z" then "Specify Other (Admitted From)" must not be blank
			//check for admission records only
			if (module.ModuleElement.RecordElement[eRecordSettingKey.RecordType] != "AD")
			{
				return;
			}
			var fk200303 = module.GetFieldElement("FK200303");
			var fk200304 = module.GetFieldElement("FK200304");

			// The code compares against "10", not a letter.
			if (cCommonMethods.GetFieldValidValue(fk200303) == "10")              //Admitted From = "Z" Other
			{
				if (cCommonMethods.GetFieldValidValue(fk200304).Length != 0)    //Specify Other (Admitted From)
				{
					messages.Create("AB2b_C1082", fk200303, fk200304);
					return;
				}
			}
			messages.AddNotApplicableMessageKey("AB2b_C1082");
		}

		public override void AdmitFrom_AB2b_C1083(IMessages messages, IModule module)
		{
			//if "Admitted From" <> "Z" then "Specify Other (Admitted From)" must be blank
			//check for admission records only
			if (module.ModuleElement.RecordElement[eRecordSettingKey.RecordType] != "AD")
			{
				return;
			}
			var fk200303 = module.GetFieldElement("FK200303");
			var fk200304 = module.GetFieldElement("FK200304");

			// Only codes "1" to "7" combined with a blank FK200304 are reported. A value such as
			// "10", or any code outside the list, is not applicable.
			var admitFromList = new List<string>() { "1", "2", "3", "4", "5", "6", "7" };
			if (cCommonMethods.GetFieldValidValue(fk200304).Length == 0 && admitFromList.Contains(cCommonMethods.GetFieldValidValue(fk200303)))
			{
				messages.Create("AB2b_C1083", fk200303, fk200304);
			}
			else
			{
				messages.AddNotApplicableMessageKey("AB2b_C1083");
			}
		}

		public override void AdmitFrom_AB2b_C1296(IMessages messages, IModule module)
		{
			//if "Other (Admitted From)" = "any non-alpha characters" or  "Other (Admitted From)" = " Hospital", then Admitted From must be = "Z" Other
			//check for admission records only
			if (module.ModuleElement.RecordElement[eRecordSettingKey.RecordType] != "AD")
			{
				return;
			}
			var fk200304 = module.GetFieldElement("FK200304");
			// Only the first character is compared against this list. A value that starts with a
			// space or any character not listed is reported.
			var charList = new List<string>() { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9", "N", "V", "Y", "U", "Z" };    //there can be space(s) also
			//get the first character
			string firstStringChar = cCommonMethods.Left(cCommonMethods.GetFieldValidValue(fk200304), 1);       //1st character of "Other (Admitted from)

			// A blank field is not applicable, because Left of an empty string would otherwise
			// fail the list lookup.
			if (cCommonMethods.GetFieldValidValue(fk200304).Length > 0 && !charList.Contains(firstStringChar))
			{
				messages.Create("AB2b_C1296", fk200304);
			}
			else
			{
				messages.AddNotApplicableMessageKey("AB2b_C1296");
			}
		}

		public override void LivedAlone_AB3_C1084(IMessages messages, IModule module)
		{
			//If Admitted From is = "4" Long Term Care Home and "Lived Alone is = "1" Yes, then "Admitted From Information" message displays
			//check for admission records only
			if (module.ModuleElement.RecordElement[eRecordSettingKey.RecordType] != "AD")
			{
				return;
			}
			var admittedFrom = module.GetFieldElement("FK200303");
			var livedAlone = module.GetFieldElement("FK200305");

			//check for the admit from = Long term care home
			string firstChar = cCommonMethods.Left(cCommonMethods.GetFieldValidValue(admittedFrom), 1);// 1st character of Admitted from
			// Both "4" and "9" count as admission from a long-term care home for this rule.
			if (cCommonMethods.GetFieldValidValue(admittedFrom) == "4" || cCommonMethods.GetFieldValidValue(admittedFrom) == "9")     //9 is a new value for 2017
			{
				//check for Lived Alone = 1 Yes
				if (cCommonMethods.GetFieldValidValue(livedAlone) == "1")
				{
					messages.Create("AB3_C1084", admittedFrom, livedAlone);
					return;
				}
			}
			messages.AddNotApplicableMessageKey("AB3_C1084");
		}

		public override void LivedAlone_AB3_C1207(IMessages messages, IModule module)
		{
			//if the resident Type is not "S" or "A", and "Lived Alone is " = blank, error.
			//check for admission records only
			if (module.ModuleElement.RecordElement[eRecordSettingKey.RecordType] != "AD")
			{
				return;
			}
			var resType = module.GetFieldElement("FK200150");
			var liveAlone = module.GetFieldElement("FK200305");

			if (cCommonMethods.GetFieldValidValue(resType) == "1")
			{
				if (cCommonMethods.GetFieldValidValue(liveAlone).Length == 0)
				{
					messages.Create("AB3_C1207", liveAlone);
					return;
				}
			}
			messages.AddNotApplicableMessageKey("AB3_C1207");
		}

		public override void PostalCode_AB4_C1060(IMessages messages, IModule module)
		{
			//if not = "ZZZ", then must be "L9Z 9Z9", where where L may be A-Z except D, F, I, O, Q, U, W or Z, where L can also be A-Z except D, F, I, O, Q, U or W
			//Postal Code
			//check for admission records only
			if (module.ModuleElement.RecordElement[eRecordSettingKey.RecordType] != "AD")
			{
				return;
			}
			var postalCode = module.GetFieldElement("FK200306");

			// The pattern is anchored only at the start, so trailing characters still match. For
			// example, "K1A0B1XYZ" passes, while "K1A 0B1" fails at the space. IgnoreCase also
			// accepts lowercase input. The first letter excludes D, F, I, O, Q, U, W and Z.
			Regex REFORMATz = new Regex("^[ABCEGHJKLMNPRSTVXY][0-9][ABCDEFGHIJKLMNOPQRSTUVWXYZ][0-9][ABCDEFGHIJKLMNOPQRSTUVWXYZ][0-9]", RegexOptions.IgnoreCase | RegexOptions.Compiled);

			//1. Postal Code
			if (cCommonMethods.GetFieldValidValue(postalCode).Length > 0)
			{
				// Two-character values go to CheckIsMiniPostalCode instead of the regex. Any that
				// it rejects fall through to the regex, which needs six characters and so reports
				// them.
				if (cCommonMethods.GetFieldValidValue(postalCode).Length == 2 && CheckIsMiniPostalCode(cCommonMethods.GetFieldValidValue(postalCode)))
				{
					//skip as this is the ok
				}
				else
				{
					// "Z1Z1Z1" is accepted in any case even though Z is excluded from the first
					// position of the pattern.
					if (!REFORMATz.IsMatch(cCommonMethods.GetFieldValidValue(postalCode)) && cCommonMethods.GetFieldValidValue(postalCode).ToUpper() != "Z1Z1Z1")
					{
						messages.Create("AB4_C1060", postalCode);
						return;
					}
				}
			}
			messages.AddNotApplicableMessageKey("AB4_C1060");
		}

		public override void PostalCode_AB4_C1208(IMessages messages, IModule module)
		{
			//If the residents Type (AA3) = Long Term Care Home Resident then AB4 - Prior Postal Code is required.
			//check for admission records only
			if (module.ModuleElement.RecordElement[eRecordSettingKey.RecordType] != "AD")
			{
				return;
			}
			var resType = module.GetFieldElement("FK200150");
			var postalCode = module.GetFieldElement("FK200306");

			// Resident type "1" makes the prior postal code required, and other types are not
			// applicable.
			if (cCommonMethods.GetFieldValidValue(resType) == "1")
			{
				if (cCommonMethods.GetFieldValidValue(postalCode).Length == 0)
				{
					messages.Create("AB4_C1208", postalCode);
					return;
				}
			}
			messages.AddNotApplicableMessageKey("AB4_C1208");
		}

		public override void PostalCode_AB4_C1383(IMessages messages, IModule module)
		{
			//if postal code = 'ON' then error!
			//check for admission records only
			if (module.ModuleElement.RecordElement[eRecordSettingKey.RecordType] != "AD"
			&& module.ModuleElement.RecordElement[eRecordSettingKey.SubmitterType] != "ON")
			{
				return;
			}
			var postalCode = module.GetFieldElement("FK200306");

			// The length test uses the valid value, but the equality test reads ValidateValue
			// directly and is case-sensitive.
			if (cCommonMethods.GetFieldValidValue(postalCode).Length == 2 && postalCode.ValidateValue == "ON")
			{
				messages.Create("AB4_C1383", postalCode);
			}
			else
			{
				messages.AddNotApplicableMessageKey("AB4_C1383");
			}
		}


		public override void PriorStay_AB5a_C1209(IMessages messages, IModule module)
		{
			//If the residents Type (AA3) = Long Term Care Home Resident then Are you staying in hospital for inpatient treatment and you expect to return to this LTCH?
			//check for admission records only
			if (module.ModuleElement.RecordElement[eRecordSettingKey.RecordType] != "AD")
			{
				return;
			}
			var resType = module.GetFieldElement("FK200150");
			var priorStay = module.GetFieldElement("FK200313");

			// This rule and the ones below share one shape: resident type "1" plus a blank target
			// field gives an error, and everything else is not applicable.
			if (cCommonMethods.GetFieldValidValue(resType) == "1")
			{
				if (cCommonMethods.GetFieldValidValue(priorStay).Length == 0)
				{
					messages.Create("AB5a_C1209", priorStay);
					return;
				}
			}
			messages.AddNotApplicableMessageKey("AB5a_C1209");
		}

		public override void LevelCare_AB5b_C1210(IMessages messages, IModule module)
		{
			//If the residents Type (AA3) = Long Term Care Home Resident then Level of Care (short stay absence) is required.
			//check for admission records only
			if (module.ModuleElement.RecordElement[eRecordSettingKey.RecordType] != "AD")
			{
				return;
			}
			var resType = module.GetFieldElement("FK200150");
			var priorStay = module.GetFieldElement("FK200314");

			if (cCommonMethods.GetFieldValidValue(resType) == "1")
			{
				if (cCommonMethods.GetFieldValidValue(priorStay).Length == 0)
				{
					messages.Create("AB5b_C1210", priorStay);
					return;
				}
			}
			messages.AddNotApplicableMessageKey("AB5b_C1210");
		}

		public override void LevelCare_AB5c_C1211(IMessages messages, IModule module)
		{
			//If the residents Type (AA3) = Long Term Care Home Resident then Level of Care (facility other than LTCH) is required.
			//check for admission records only
			if (module.ModuleElement.RecordElement[eRecordSettingKey.RecordType] != "AD")
			{
				return;
			}
			var resType = module.GetFieldElement("FK200150");
			var priorStay = module.GetFieldElement("FK200315");

			if (cCommonMethods.GetFieldValidValue(resType) == "1")
			{
				if (cCommonMethods.GetFieldValidValue(priorStay).Length == 0)
				{
					messages.Create("AB5c_C1211", priorStay);
					return;
				}
			}
			messages.AddNotApplicableMessageKey("AB5c_C1211");
		}

		public override void PsychiatricFacility_AB5d_C1212(IMessages messages, IModule module)
		{
			//If the residents Type (AA3) = Long Term Care Home Resident then Psychiatric Facility is required.
			//check for admission records only
			if (module.ModuleElement.RecordElement[eRecordSettingKey.RecordType] != "AD")
			{
				return;
			}
			var resType = module.GetFieldElement("FK200150");
			var priorStay = module.GetFieldElement("FK200316");

			if (cCommonMethods.GetFieldValidValue(resType) == "1")
			{
				if (cCommonMethods.GetFieldValidValue(priorStay).Length == 0)
				{
					messages.Create("AB5d_C1212", priorStay);
					return;
				}
			}
			messages.AddNotApplicableMessageKey("AB5d_C1212");
		}

		public override void PriorStayInDevelopmentalDisabilityFacility_AB5e_C1213(IMessages messages, IModule module)
		{
			//If the residents Type (AA3) = Long Term Care Home Resident then Prior Stay In Developmental Disability Facility is required.
			//check for admission records only
			if (module.ModuleElement.RecordElement[eRecordSettingKey.RecordType] != "AD")
			{
				return;
			}
			var resType = module.GetFieldElement("FK200150");
			var priorStay = module.GetFieldElement("FK200317");

			if (cCommonMethods.GetFieldValidValue(resType) == "1")
			{
				if (cCommonMethods.GetFieldValidValue(priorStay).Length == 0)
				{
					messages.Create("AB5e_C1213", priorStay);
					return;
				}
			}
			messages.AddNotApplicableMessageKey("AB5e_C1213");
		}

		public override void Education_AB7_C1214(IMessages messages, IModule module)
		{
			//If the residents Type (AA3) = Long Term Care Home Resident then Education is required.
			//check for admission records only
			if (module.ModuleElement.RecordElement[eRecordSettingKey.RecordType] != "AD")
			{
				return;
			}
			var resType = module.GetFieldElement("FK200150");
			var education = module.GetFieldElement("FK200321");

			if (cCommonMethods.GetFieldValidValue(resType) == "1")
			{
				if (cCommonMethods.GetFieldValidValue(education).Length == 0)
				{
					messages.Create("AB7_C1214", education);
					return;
				}
			}
			messages.AddNotApplicableMessageKey("AB7_C1214");
		}

		public override void PrimaryLanguage_AB8_C1215(IMessages messages, IModule module)
		{
			//If the residents Type (AA3) = Long Term Care Home Resident then Primary Language is required.
			//check for admission records only
			if (module.ModuleElement.RecordElement[eRecordSettingKey.RecordType] != "AD")
			{
				return;
			}
			var resType = module.GetFieldElement("FK200150");
			var primaryLang = module.GetFieldElement("FK200322");

			if (cCommonMethods.GetFieldValidValue(resType) == "1")
			{
				if (cCommonMethods.GetFieldValidValue(primaryLang).Length == 0)
				{
					messages.Create("AB8_C1215", primaryLang);
					return;
				}
			}
			messages.AddNotApplicableMessageKey("AB8_C1215");
		}

		/// <summary>
		/// The condition is identical to AB8_C1215, so both rules fire together on the same data
		/// under different keys.
		/// </summary>
		public override void PrimaryLanguage_AB8_C1297(IMessages messages, IModule module)
		{
			//If the residents Type (AA3) = Long Term Care Home Resident then Primary Language is required. =====C-1297
			//check for admission records only
			if (module.ModuleElement.RecordElement[eRecordSettingKey.RecordType] != "AD")
			{
				return;
			}
			var resType = module.GetFieldElement("FK200150");
			var primaryLang = module.GetFieldElement("FK200322");

			if (cCommonMethods.GetFieldValidValue(resType) == "1")
			{
				if (cCommonMethods.GetFieldValidValue(primaryLang).Length == 0)
				{
					messages.Create("AB8_C1297", primaryLang);
					return;
				}
			}
			messages.AddNotApplicableMessageKey("AB8_C1297");
		}

		public override void MentalHealth_AB9_C1216(IMessages messages, IModule module)
		{
			//If the residents Type (AA3) = Long Term Care Home Resident then Mental Health is required.
			//check for admission records only
			if (module.ModuleElement.RecordElement[eRecordSettingKey.RecordType] != "AD")
			{
				return;
			}
			var resType = module.GetFieldElement("FK200150");
			var mentalHealth = module.GetFieldElement("FK200323");

			if (cCommonMethods.GetFieldValidValue(resType) == "1")
			{
				if (cCommonMethods.GetFieldValidValue(mentalHealth).Length == 0)
				{
					messages.Create("AB9_C1216", mentalHealth);
					return;
				}
			}
			messages.AddNotApplicableMessageKey("AB9_C1216");
		}

		public override void DevelopDisability_AB10a_C1217(IMessages messages, IModule module)
		{
			//If the residents Type (AA3) = Long Term Care Home Resident then Developmental Disability is required.
			//check for admission records only
			if (module.ModuleElement.RecordElement[eRecordSettingKey.RecordType] != "AD")
			{
				return;
			}
			var resType = module.GetFieldElement("FK200150");
			var devDisability = module.GetFieldElement("FK200332");

			if (cCommonMethods.GetFieldValidValue(resType) == "1")
			{
				if (cCommonMethods.GetFieldValidValue(devDisability).Length == 0)
				{
					messages.Create("AB10a_C1217", devDisability);
					return;
				}
			}
			messages.AddNotApplicableMessageKey("AB10a_C1217");
		}

		//c1066
		public override void ResidentHasDevelopmentalDisabilities_AB10a_C1066(IMessages messages, IModule module)
		{
			//If the residents Type (AA3) = LTCH resident AND Developmental Disabilities (AB10) = "0" - No, no new dev. disability, (and any of Physical, Intellectual, Communication, Behavioural
			//or  Other, any one is = "1" - yes), then check for Severity Level.
			//Please Note - specific to full screen only
			//check for admission records only
			if (module.ModuleElement.RecordElement[eRecordSettingKey.RecordType] != "AD")
			{
				return;
			}
			var resType = module.GetFieldElement("FK200150");
			var devDisability = module.GetFieldElement("FK200332");
			var physical = module.GetFieldElement("FK200333");
			var intellectual = module.GetFieldElement("FK200334");
			var communication = module.GetFieldElement("FK200335");
			var behavioural = module.GetFieldElement("FK200336");
			var other = module.GetFieldElement("FK200337");

			//check for the right value in the fields
			if (cCommonMethods.GetFieldValidValue(resType) == "1" && cCommonMethods.GetFieldValidValue(devDisability) == "0")
			{
				//check for the 'YES' value in any of the disability types
				if (cCommonMethods.GetFieldValidValue(physical) != "1"
					&& cCommonMethods.GetFieldValidValue(intellectual) != "1"
					&& cCommonMethods.GetFieldValidValue(communication) != "1"
					&& cCommonMethods.GetFieldValidValue(behavioural) != "1"
					&& cCommonMethods.GetFieldValidValue(other) != "1")
				{
					// All six fields are passed so the message can point to the whole group.
					messages.Create("AB10af_C1066", devDisability, physical, intellectual, communication, behavioural, other);
					return;
				}
			}
			messages.AddNotApplicableMessageKey("AB10af_C1066");
		}
	}
}
