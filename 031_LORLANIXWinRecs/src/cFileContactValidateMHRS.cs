/*
 * Validation rules for a facility contact form. Each public method checks one field against one
 * rule and returns a cMaintenanceMessage built from a form control name, a rule key and the text
 * to show; ShowMessage is set when the value fails. Most methods pass their arguments straight to
 * cSharedValidateMessages, and a few test the value inline. A field usually has several separate
 * checks (Mandatory, MaxLength, Numeric, Valid), and the caller combines their results. The
 * methods share no state, so they can be called in any order.
 */
using System;
using LORLANIX.Common;
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;
using LORLANIX.EditsRules;
using LORLANIX.Utils.Logging;
using System.Windows.Forms;

namespace LORLANIX.WinRecs
{
	/// <summary>
	/// Every method returns a message object whether or not the value fails, so callers must read
	/// ShowMessage rather than test for null.
	/// </summary>
	public class cFileContactValidateMHRS
	{
		/// <summary>
		/// Both fiscal-year checks point at the same control, txtBatchYear, but use different rule
		/// keys ("year" and "batchYear"). This keeps the required failure and the numeric failure
		/// separate for the same field.
		/// </summary>
		public cMaintenanceMessage vFiscalYear(String fiscalYear, String displayName)
		{
			return cSharedValidateMessages.ValidateRequired("txtBatchYear", "year", displayName, fiscalYear);
		}

		public cMaintenanceMessage vFiscalYearIsNumeric(String value, String displayName)
		{
			return cSharedValidateMessages.ValidateNumeric("txtBatchYear", "batchYear", displayName, value);
		}

		/// <summary>
		/// Facility-number rules use the control cboInstNum with AA4 keys, even though two of the
		/// method names say 1A. The rule key passed in, not the method name, is what ends up in the
		/// message.
		/// </summary>
		public cMaintenanceMessage vFacilityNumber_AA4_Mandatory(String value, String displayName)
		{
			return cSharedValidateMessages.ValidateRequired("cboInstNum", "AA4_Mand", displayName, value);
		}

		/// <summary>
		/// The maximum is 5 characters, matching the length the format check below requires. The
		/// boolean argument is true here, as it is for the other digit-style fields (beds, phone,
		/// fax, extension), and false for free-text fields.
		/// </summary>
		public cMaintenanceMessage vFacilityNumber_1A_MaxLength(String value, String displayName)
		{
			return cSharedValidateMessages.ValidateLength("cboInstNum", "AA4_MaxLength", 5, displayName, true, value);
		}

		/// <summary>
		/// The message is built up front with a fixed text, and only its ShowMessage flag depends
		/// on the value. Trim is called on value, so value must not be null.
		/// </summary>
		public cMaintenanceMessage vFacilityNumber_1A_Valid(String value, String displayName)
		{
			cMaintenanceMessage msg = new cMaintenanceMessage("cboInstNum", "AA4_Format", displayName + " must be 1 letter followed by 4 digits");
			String trimmedMHScat = value.Trim();
			// A blank value passes this rule. Whether the field is present is left to
			// vFacilityNumber_AA4_Mandatory.
			if (trimmedMHScat.Length > 0)
			{
				// The first character is accepted if its uppercase form is any digit or one of N,
				// Y or V. For example, "n1234" is accepted because its uppercase form is N,
				// "12345" is accepted, and "A1234" is flagged.
				string validLetters = "0123456789NYV";

				// The format is only tested when the trimmed length is exactly 5. A value of any
				// other length, such as "N123", passes here and is left to the max-length rule.
				if (trimmedMHScat.Length == 5)
				{
					// correct length, first character is not a letter or letter is incorrect or other 4 values are not digits
					if (!validLetters.Contains(trimmedMHScat[0].ToString().ToUpper()) || !cCommonMethods.IsNumber(trimmedMHScat.Substring(1)))
					{
						// The value is flagged when the first character is not in the allowed set,
						// or when cCommonMethods.IsNumber rejects the last four characters. For
						// example, "N12A4" fails on its tail.
						msg.ShowMessage = true;
					}
				}
			}
			return msg;
		}

		public cMaintenanceMessage vFacilityName_FP1_Mandatory(String value, String displayName)
		{
			return cSharedValidateMessages.ValidateRequired("txtFacilityName", "FP1_Mand", displayName, value);
		}

		public cMaintenanceMessage vFacilityName_FP1_MaxLength(String value, String displayName)
		{
			return cSharedValidateMessages.ValidateLength("txtFacilityName", "FP1_MaxLength", 50, displayName, false, value);
		}

		public cMaintenanceMessage vSiteName_FP2_MaxLength(String value, String displayName)
		{
			return cSharedValidateMessages.ValidateLength("txtSiteName", "FP2_MaxLength", 50, displayName, false, value);
		}

		public cMaintenanceMessage vFacilityStreetAddress1_FP3a_Mandatory(String value, String displayName)
		{
			return cSharedValidateMessages.ValidateRequired("txtFacilityAddress1", "FP3a_Mand", displayName, value);
		}

		public cMaintenanceMessage vFacilityStreetAddress1_FP3a_MaxLength(String value, String displayName)
		{
			return cSharedValidateMessages.ValidateLength("txtFacilityAddress1", "FP3a_MaxLength", 50, displayName, false, value);
		}

		public cMaintenanceMessage vFacilityStreetAddress2_FP3b_MaxLength(String value, String displayName)
		{
			return cSharedValidateMessages.ValidateLength("txtFacilityAddress2", "FP3b_MaxLength", 50, displayName, false, value);
		}

		public cMaintenanceMessage vCity_FP3c_Mandatory(String value, String displayName)
		{
			return cSharedValidateMessages.ValidateRequired("txtCity", "FP3c_Mand", displayName, value);
		}

		public cMaintenanceMessage vCity_FP3c_MaxLength(String value, String displayName)
		{
			return cSharedValidateMessages.ValidateLength("txtCity", "FP3c_MaxLength", 20, displayName, false, value);
		}

		public cMaintenanceMessage vProvince_FP3d_Mandatory(String value, String displayName)
		{
			return cSharedValidateMessages.ValidateRequired("cboProvince", "FP3d_Mand", displayName, value);
		}

		public cMaintenanceMessage vProvince_FP3d_MaxLength(String value, String displayName)
		{
			return cSharedValidateMessages.ValidateLength("cboProvince", "FP3d_MaxLength", 2, displayName, false, value);
		}

		/// <summary>
		/// Unlike the single-value checks, this one needs the institution as well. Whether a
		/// province fits a facility is decided by cSharedValidateMessages.CheckIsProvinceValid
		/// using both values.
		/// </summary>
		public cMaintenanceMessage vProvince_FP3d_Valid(String province, String institution, String displayName)
		{
			cMaintenanceMessage msg = new cMaintenanceMessage("cboProvince", "FP3d_Valid", displayName + " incorrect for facility");
			// The message is shown when the helper returns false. Any rule about a blank province
			// or institution lives inside that helper.
			if (!cSharedValidateMessages.CheckIsProvinceValid(province, institution))
			{
				msg.ShowMessage = true;
			}
			return msg;
		}

		public cMaintenanceMessage vPostalCode_FP3e_Mandatory(String value, String displayName)
		{
			return cSharedValidateMessages.ValidateRequired("txtPostal", "FP3e_Mand", displayName, value);
		}

		public cMaintenanceMessage vPostalCode_FP3e_MaxLength(String value, String displayName)
		{
			return cSharedValidateMessages.ValidateLength("txtPostal", "FP3e_MaxLength", 6, displayName, false, value);
		}

		/// <summary>
		/// The format rule and the first-letter rule below are separate checks with separate keys.
		/// A caller can therefore report either or both for the same postal code.
		/// </summary>
		public cMaintenanceMessage vPostalCode_FP3e_Valid(String value, String displayName)
		{
			cMaintenanceMessage msg = new cMaintenanceMessage("txtPostal", "FP3e_Valid", "Invalid " + displayName + " format. Must be in valid Postal Code format of ANANAN");
			// The helper's result is already phrased as "invalid", so a true result is shown
			// directly without being negated. This is the opposite of the province check above.
			if (cSharedValidateMessages.CheckPostalCodeFormatInvalid(value))
			{
				msg.ShowMessage = true;
			}
			return msg;
		}

		/// <summary>
		/// The letters listed in the message are only text here. The actual test is done by
		/// CheckPostalCodeFirstInvalid, so the message and the helper must be kept in step by hand.
		/// </summary>
		public cMaintenanceMessage vPostalCode_FP3e_FirstDigit(String postal, String displayName)
		{
			cMaintenanceMessage msg = new cMaintenanceMessage("txtPostal", "FP3e_FirstDigit", displayName + " cannot have a first digit of D, F, I, O, Q, U, W or Z");
			if (cSharedValidateMessages.CheckPostalCodeFirstInvalid(postal))
			{
				msg.ShowMessage = true;
			}
			return msg;
		}

		public cMaintenanceMessage vDesignatedNumberOfMOHBeds_FP4_Mandatory(String value, String displayName)
		{
			return cSharedValidateMessages.ValidateRequired("txtBedsMOH", "FP4_Mand", displayName, value);
		}

		public cMaintenanceMessage vDesignatedNumberOfMOHBeds_FP4_MaxLength(String value, String displayName)
		{
			// The field allows 4 characters, which lines up with the 9999 ceiling passed to
			// ValidateBeds in the next rule. Changing one of these limits without the other would
			// leave them out of line.
			return cSharedValidateMessages.ValidateLength("txtBedsMOH", "FP4_MaxLength", 4, displayName, true, value);
		}

		public cMaintenanceMessage vDesignatedNumberOfMOHBeds_FP4_Valid(String value, String displayName)
		{
			return cSharedValidateMessages.ValidateBeds("txtBedsMOH", "FP4_Valid", 9999, displayName, value);
		}

		public cMaintenanceMessage vDesignatedNumberOfMOHBeds_FP4_Numeric(String value, String displayName)
		{
			return cSharedValidateMessages.ValidateNumeric("txtBedsMOH", "FP4_Numeric", displayName, value);
		}

		public cMaintenanceMessage vOwnership_FP5_Mandatory(String value, String displayName)
		{
			return cSharedValidateMessages.ValidateRequired("cboOwnership", "FP5_Mand", displayName, value);
		}

		public cMaintenanceMessage vOwnership_FP5_MaxLength(String value, String displayName)
		{
			// Ownership is limited to one character, which fits the single-digit codes 1 to 6
			// tested in vOwnership_FP5_Valid.
			return cSharedValidateMessages.ValidateLength("cboOwnership", "FP5_MaxLength", 1, displayName, false, value);
		}

		public cMaintenanceMessage vOwnership_FP5_Numeric(String value, String displayName)
		{
			// This numeric check reuses the key "FP5_MaxLength" rather than a key of its own, so
			// its message carries the same key as the max-length rule.
			return cSharedValidateMessages.ValidateNumeric("cboOwnership", "FP5_MaxLength", displayName, value);
		}

		public cMaintenanceMessage vOwnership_FP5_Valid(String value, String displayName)
		{
			cMaintenanceMessage msg = new cMaintenanceMessage("cboOwnership", "FP5_Valid", displayName + " valid values are 1, 2, 3, 4, 5, 6");
			// The length guard only covers the lower-bound test, while the upper-bound test runs
			// for every value. For example, "0" fails because 0 < 1, "7" fails because 7 > 6, and
			// "4" passes. A blank value skips the lower-bound test, so only the upper-bound test
			// applies to it.
			if ((value.Length > 0 && cCommonMethods.ParseInteger(value) < 1) || cCommonMethods.ParseInteger(value) > 6)
			{
				msg.ShowMessage = true;
			}
			return msg;
		}

		public cMaintenanceMessage vFacilityAdministrator_FP7a_Mandatory(String value, String displayName)
		{
			return cSharedValidateMessages.ValidateRequired("txtFacilityAdmin", "FP7a_Mand", displayName, value);
		}

		public cMaintenanceMessage vFacilityAdministrator_FP7a_MaxLength(String value, String displayName)
		{
			return cSharedValidateMessages.ValidateLength("txtFacilityAdmin", "FP7a_MaxLength", 50, displayName, false, value);
		}

		public cMaintenanceMessage vAdministratorPhoneNumber_FP7b_Mandatory(String value, String displayName)
		{
			return cSharedValidateMessages.ValidateRequired("txtAdminPhoneP", "FP7b_Mand", displayName, value);
		}

		public cMaintenanceMessage vAdministratorPhoneNumber_FP7b_MaxLength(String value, String displayName)
		{
			// Phone-number rules come in four parts: required, at most 10 characters, numeric, and
			// a phone-specific check. The fax and coordinator phone rules follow the same pattern,
			// with the required part left out for fax numbers.
			return cSharedValidateMessages.ValidateLength("txtAdminPhoneP", "FP7b_MaxLength", 10, displayName, true, value);
		}

		public cMaintenanceMessage vAdministratorPhoneNumber_FP7b_Numeric(String value, String displayName)
		{
			return cSharedValidateMessages.ValidateNumeric("txtAdminPhoneP", "FP7b_Numeric", displayName, value);
		}

		public cMaintenanceMessage vAdministratorPhoneNumber_FP7b_Valid(String value, String displayName)
		{
			return cSharedValidateMessages.ValidatePhoneNumber("txtAdminPhoneP", "FP7b_Valid", displayName, value);
		}

		/// <summary>
		/// Extensions have no Mandatory rule, so an empty extension is only subject to the length,
		/// numeric and extension-format checks. It may hold up to 6 characters.
		/// </summary>
		public cMaintenanceMessage vAdministratorPhoneExtension_FP7c_MaxLength(String value, String displayName)
		{
			return cSharedValidateMessages.ValidateLength("txtAdminExt", "FP7c_MaxLength", 6, displayName, true, value);
		}

		public cMaintenanceMessage vAdministratorPhoneExtension_FP7c_Numeric(String value, String displayName)
		{
			return cSharedValidateMessages.ValidateNumeric("txtAdminExt", "FP7c_Numeric", displayName, value);
		}

		public cMaintenanceMessage vAdministratorPhoneExtension_FP7c_Valid(String value, String displayName)
		{
			// Extension validation is delegated to IsValidPhoneExtension, and its rules are not
			// repeated here. The same helper is used for the site-coordinator and database
			// extensions.
			return cSharedValidateMessages.IsValidPhoneExtension("txtAdminExt", "FP7c_Valid", displayName, value);
		}

		public cMaintenanceMessage vAdministratorFaxNumber_FP7d_MaxLength(String value, String displayName)
		{
			return cSharedValidateMessages.ValidateLength("txtAdminFax", "FP7d_MaxLength", 10, displayName, true, value);
		}

		public cMaintenanceMessage vAdministratorFaxNumber_FP7d_Numeric(String value, String displayName)
		{
			return cSharedValidateMessages.ValidateNumeric("txtAdminFax", "FP7d_Numeric", displayName, value);
		}

		public cMaintenanceMessage vAdministratorFaxNumber_FP7d_Valid(String value, String displayName)
		{
			// Fax numbers are validated with the same ValidatePhoneNumber helper as phone numbers,
			// so both must follow the same number rules.
			return cSharedValidateMessages.ValidatePhoneNumber("txtAdminFax", "FP7d_Valid", displayName, value);
		}

		public cMaintenanceMessage vAdministratorEmail_FP7e_Mandatory(String value, String displayName)
		{
			return cSharedValidateMessages.ValidateRequired("txtAdminEMail", "FP7e_Mand", displayName, value);
		}

		public cMaintenanceMessage vAdministratorEmail_FP7e_MaxLength(String value, String displayName)
		{
			return cSharedValidateMessages.ValidateLength("txtAdminEMail", "FP7e_MaxLength", 50, displayName, false, value);
		}

		public cMaintenanceMessage vAdministratorEmail_FP7e_Valid(String value, String displayName)
		{
			// Email format is delegated to IsValidEmailAddress, and the same helper serves the
			// administrator, site-coordinator and database email fields.
			return cSharedValidateMessages.IsValidEmailAddress("txtAdminEMail", "FP7e_Valid", displayName, value);
		}

		public cMaintenanceMessage vSiteCoordinatorContact_FP8a_Mandatory(String value, String displayName)
		{
			return cSharedValidateMessages.ValidateRequired("txtSiteContact", "FP8a_Mand", displayName, value);
		}

		public cMaintenanceMessage vSiteCoordinatorContact_FP8a_MaxLength(String value, String displayName)
		{
			return cSharedValidateMessages.ValidateLength("txtSiteContact", "FP8a_MaxLength", 50, displayName, false, value);
		}

		public cMaintenanceMessage vSiteCoordinatorPhoneNumber_FP8b_Mandatory(String value, String displayName)
		{
			return cSharedValidateMessages.ValidateRequired("txtSitePhone", "FP8b_Mand", displayName, value);
		}

		public cMaintenanceMessage vSiteCoordinatorPhoneNumber_FP8b_MaxLength(String value, String displayName)
		{
			return cSharedValidateMessages.ValidateLength("txtSitePhone", "FP8b_MaxLength", 10, displayName, true, value);
		}

		public cMaintenanceMessage vSiteCoordinatorPhoneNumber_FP8b_Numeric(String value, String displayName)
		{
			return cSharedValidateMessages.ValidateNumeric("txtSitePhone", "FP8b_Numeric", displayName, value);
		}

		public cMaintenanceMessage vSiteCoordinatorPhoneNumber_FP8b_Valid(String value, String displayName)
		{
			return cSharedValidateMessages.ValidatePhoneNumber("txtSitePhone", "FP8b_Valid", displayName, value);
		}

		public cMaintenanceMessage vSiteCoordinatorExtensionNumber_FP8c_MaxLength(String value, String displayName)
		{
			return cSharedValidateMessages.ValidateLength("txtSiteExt", "FP8c_MaxLength", 6, displayName, true, value);
		}

		public cMaintenanceMessage vSiteCoordinatorExtensionNumber_FP8c_Numeric(String value, String displayName)
		{
			return cSharedValidateMessages.ValidateNumeric("txtSiteExt", "FP8c_Numeric", displayName, value);
		}

		public cMaintenanceMessage vSiteCoordinatorExtensionNumber_FP8c_Valid(String value, String displayName)
		{
			return cSharedValidateMessages.IsValidPhoneExtension("txtSiteExt", "FP8c_Valid", displayName, value);
		}

		public cMaintenanceMessage vSiteCoordinatorFaxNumber_FP8d_MaxLength(String value, String displayName)
		{
			return cSharedValidateMessages.ValidateLength("txtSiteFax", "FP8d_MaxLength", 10, displayName, true, value);
		}

		public cMaintenanceMessage vSiteCoordinatorFaxNumber_FP8d_Numeric(String value, String displayName)
		{
			return cSharedValidateMessages.ValidateNumeric("txtSiteFax", "FP8d_Numeric", displayName, value);
		}

		public cMaintenanceMessage vSiteCoordinatorFaxNumber_FP8d_Valid(String value, String displayName)
		{
			return cSharedValidateMessages.ValidatePhoneNumber("txtSiteFax", "FP8d_Valid", displayName, value);
		}

		public cMaintenanceMessage vSiteCoordinatorEmail_FP8e_Mandatory(String value, String displayName)
		{
			return cSharedValidateMessages.ValidateRequired("txtSiteEmail", "FP8e_Mand", displayName, value);
		}

		public cMaintenanceMessage vSiteCoordinatorEmail_FP8e_MaxLength(String value, String displayName)
		{
			return cSharedValidateMessages.ValidateLength("txtSiteEmail", "FP8e_MaxLength", 50, displayName, false, value);
		}

		public cMaintenanceMessage vSiteCoordinatorEmail_FP8e_Valid(String value, String displayName)
		{
			return cSharedValidateMessages.IsValidEmailAddress("txtSiteEmail", "FP8e_Valid", displayName, value);
		}

		/// <summary>
		/// The database contact group (FP9) repeats the administrator (FP7) and site-coordinator
		/// (FP8) patterns field for field. Only the control names and rule keys differ.
		/// </summary>
		public cMaintenanceMessage vDatabaseContact_FP9a_Mandatory(String value, String displayName)
		{
			return cSharedValidateMessages.ValidateRequired("txtDBContact", "FP9a_Mand", displayName, value);
		}

		public cMaintenanceMessage vDatabaseContact_FP9a_MaxLength(String value, String displayName)
		{
			return cSharedValidateMessages.ValidateLength("txtDBContact", "FP9a_MaxLength", 50, displayName, false, value);
		}

		public cMaintenanceMessage vDatabasePhoneNumber_FP9b_Mandatory(String value, String displayName)
		{
			return cSharedValidateMessages.ValidateRequired("txtDBPhone", "FP9b_Mand", displayName, value);
		}

		public cMaintenanceMessage vDatabasePhoneNumber_FP9b_MaxLength(String value, String displayName)
		{
			return cSharedValidateMessages.ValidateLength("txtDBPhone", "FP9b_MaxLength", 10, displayName, true, value);
		}

		public cMaintenanceMessage vDatabasePhoneNumber_FP9b_Numeric(String value, String displayName)
		{
			return cSharedValidateMessages.ValidateNumeric("txtDBPhone", "FP9b_Numeric", displayName, value);
		}

		public cMaintenanceMessage vDatabasePhoneNumber_FP9b_Valid(String value, String displayName)
		{
			return cSharedValidateMessages.ValidatePhoneNumber("txtDBPhone", "FP9b_Valid", displayName, value);
		}

		public cMaintenanceMessage vDatabaseExtension_FP9c_MaxLength(String value, String displayName)
		{
			return cSharedValidateMessages.ValidateLength("txtDBExt", "FP9c_MaxLength", 6, displayName, true, value);
		}

		public cMaintenanceMessage vDatabaseExtension_FP9c_Numeric(String value, String displayName)
		{
			return cSharedValidateMessages.ValidateNumeric("txtDBExt", "FP9c_Numeric", displayName, value);
		}

		public cMaintenanceMessage vDatabaseExtension_FP9c_Valid(String value, String displayName)
		{
			return cSharedValidateMessages.IsValidPhoneExtension("txtDBExt", "FP9c_Valid", displayName, value);
		}

		public cMaintenanceMessage vDatabaseFaxNumber_FP9d_MaxLength(String value, String displayName)
		{
			return cSharedValidateMessages.ValidateLength("txtDBFax", "FP9d_MaxLength", 10, displayName, true, value);
		}

		public cMaintenanceMessage vDatabaseFaxNumber_FP9d_Numeric(String value, String displayName)
		{
			return cSharedValidateMessages.ValidateNumeric("txtDBFax", "FP9d_Numeric", displayName, value);
		}

		public cMaintenanceMessage vDatabaseFaxNumber_FP9d_Valid(String value, String displayName)
		{
			return cSharedValidateMessages.ValidatePhoneNumber("txtDBFax", "FP9d_Valid", displayName, value);
		}

		public cMaintenanceMessage vSecondaryDataSubmissionEmailAddress_FP9e_Mandatory(String value, String displayName)
		{
			return cSharedValidateMessages.ValidateRequired("txtDBEmail", "FP9e_Mand", displayName, value);
		}

		public cMaintenanceMessage vSecondaryDataSubmissionEmailAddress_FP9e_MaxLength(String value, String displayName)
		{
			return cSharedValidateMessages.ValidateLength("txtDBEmail", "FP9e_MaxLength", 50, displayName, false, value);
		}

		public cMaintenanceMessage vSecondaryDataSubmissionEmailAddress_FP9e_Valid(String value, String displayName)
		{
			return cSharedValidateMessages.IsValidEmailAddress("txtDBEmail", "FP9e_Valid", displayName, value);
		}

		public cMaintenanceMessage vPreferredLanguageOfCorrespondence_FP10_Mandatory(String value, String displayName)
		{
			return cSharedValidateMessages.ValidateRequired("cboLanguage", "FP10_Mand", displayName, value);
		}

		public cMaintenanceMessage vPreferredLanguageOfCorrespondence_FP10_MaxLength(String value, String displayName)
		{
			// The field allows 3 characters because the only valid codes, "eng" and "fre", are
			// both three letters long.
			return cSharedValidateMessages.ValidateLength("cboLanguage", "FP10_MaxLength", 3, displayName, false, value);
		}

		public cMaintenanceMessage vPreferredLanguageOfCorrespondence_FP10_Valid(String value, String displayName)
		{
			cMaintenanceMessage msg = new cMaintenanceMessage("cboLanguage", "FP10_Valid", displayName + " must be eng or fre");
			// The blank test uses the trimmed value, but the comparison uses the value as given
			// and is case-sensitive. So "ENG" and " eng" are both flagged, while "" and "   " pass
			// and are left to the Mandatory rule.
			if (value.Trim().Length > 0 && value != "eng" && value != "fre")
			{
				msg.ShowMessage = true;
			}
			return msg;
		}

		public cMaintenanceMessage vFacilityType_FP11_Mandatory(String value, String displayName)
		{
			return cSharedValidateMessages.ValidateRequired("cboFacilityType", "FP11_Mand", displayName, value);
		}

		public cMaintenanceMessage vFacilityType_FP11_Valid(String value, String displayName)
		{
			// For example, "3" passes, "0" fails on the lower bound, and "6" fails on the upper
			// bound. A blank value goes straight to the upper-bound test.
			cMaintenanceMessage msg = new cMaintenanceMessage("cboFacilityType", "FP11_Valid", displayName + " must be 1, 2, 3, 4 or 5");
			// The && is evaluated before the ||. That means the blank-value guard only covers the
			// lower-bound test, while the test against 5 is applied to every value.
			if (value.Trim().Length > 0 && cCommonMethods.ParseInteger(value) < 1 || cCommonMethods.ParseInteger(value) > 5)
			{
				msg.ShowMessage = true;
			}
			return msg;
		}

		/// <summary>
		/// The constructor is internal, so instances are created inside this assembly and are given
		/// the controller when they are built.
		/// </summary>
		internal cFileContactValidateMHRS(ICoreController coreController)
		{
			CoreController = coreController;
		}

		/// <summary>
		/// The controller is held in a private property set only by the constructor. None of the
		/// validation methods above read it.
		/// </summary>
		private ICoreController CoreController { get; set; }
	}
}
