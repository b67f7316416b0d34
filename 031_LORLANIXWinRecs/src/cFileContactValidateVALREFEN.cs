/*
 * Validates the fields of a facility and contact record. Each method checks one rule for one field
 * and returns a cMaintenanceMessage that holds the screen control name, a rule code such as
 * "1A_Mand", the message text and a ShowMessage flag. Most methods pass the field value to a
 * shared helper in cSharedValidateMessages (required, length, numeric, phone, email, extension,
 * bed count or postal code) and return that helper's message as it comes back. A few do the check
 * here instead: the institution number format, the facility type, the province that must fit the
 * institution's first character, and the secondary-contact rules that weigh several fields at
 * once. The methods keep no state between calls, so the caller may run them in any order and
 * decides what to do with each message whose ShowMessage is set.
 */
using System;
using System.Linq;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// The constructor is internal, so only code inside this assembly can create an instance; every
    /// other member is a public per-field rule returning a message object.
    /// </summary>
    public class cFileContactValidateVALREFEN
    {
        //====================================================================================
        //FILE: cFileContactValidateVALREFEN
        //
        // PURPOSE: Validations on Record Fields
        //====================================================================================

        #region  Methods
        internal cFileContactValidateVALREFEN(ICoreController coreController)
        {
            // Stores the supplied controller as given, with no null check at this point.
            CoreController = coreController;
        }

        #region  Private Properties
        /// <summary>
        /// Private getter and setter, and the shown code assigns it only in the constructor.
        /// </summary>
        private ICoreController CoreController { get; set; }
        #endregion
        #region public validate
        /// <summary>
        /// Required-value rule for the batch year on control txtBatchYear, with rule code "year";
        /// the caller's displayName becomes the label in the message.
        /// </summary>
        public cMaintenanceMessage vFiscalYear(string fiscalYear, string displayName)
        {
            return cSharedValidateMessages.ValidateRequired("txtBatchYear","year",displayName, fiscalYear);
        }
        /// <summary>
        /// Numeric rule on the same txtBatchYear control, but the label passed on is the fixed text
        /// "Fiscal Year", so the displayName argument never reaches the message.
        /// </summary>
        public cMaintenanceMessage vFiscalYearIsNumeric(string value, string displayName)
        {
            return cSharedValidateMessages.ValidateNumeric("txtBatchYear", "batchYear", "Fiscal Year",value);
        }

        /// <summary>
        /// Required rule for the institution number combo box; the label is again fixed as
        /// "Institution Number" rather than taken from displayName.
        /// </summary>
        public cMaintenanceMessage vFacilityNumber_1A_Mandatory(string value, string displayName)
        {
            return cSharedValidateMessages.ValidateRequired("cboInstNum", "1A_Mand", "Institution Number", value);
        }
        /// <summary>
        /// Caps the institution number at 5 characters, which is the exact length the format rule
        /// in vFacilityNumber_1A_Valid goes on to inspect.
        /// </summary>
        public cMaintenanceMessage vFacilityNumber_1A_MaxLength(string value, string displayName)
        {
            //base on minpt24.js MINPT2_CheckInstNum
            return cSharedValidateMessages.ValidateLength("cboInstNum", "1A_MaxLength", 5, "Institution Number",false,value);
        }
        /// <summary>
        /// The format rule only fires when the trimmed value is exactly 5 characters long. Empty
        /// values are left to the mandatory rule and other lengths to the max-length rule, so for
        /// those this method returns the message without setting ShowMessage.
        /// </summary>
        public cMaintenanceMessage vFacilityNumber_1A_Valid(string value, string displayName)
        {
           var returnMessage = new cMaintenanceMessage("cboInstNum", "1A_Format", "Institution Number must be 1 letter followed by 4 digits");
           // The accepted first characters are the ten digits and the letters N, Y and V, the same
           // prefixes that vFacilityProvince_1I_Valid maps to a province.
           var acceptable_first = "0123456789NYV";
           // Trim throws on null, so callers must pass at least an empty string. Outer spaces are
           // stripped before the length test, so " A1234 " is judged as "A1234".
           string txt = value.Trim();
            if(txt.Length > 0)
            {
                if (txt.Length == 5)
                {
                    // The first character is upper-cased before the lookup, so "y1234" passes it.
                    // Example: "A1234" is flagged because "A" is not in the accepted list; "51234"
                    // passes the first test and is flagged only if IsNumber rejects "1234".
                    if (!acceptable_first.Contains(txt[0].ToString().ToUpper()) || 
                        (!cCommonMethods.IsNumber(txt.Substring(1))))
                    {
                        returnMessage.ShowMessage = true;
                    }
                }
            }
            return returnMessage;
        }
        /// <summary>
        /// Required rule for the facility type field txtFacilityType, using the caller's label.
        /// </summary>
        public cMaintenanceMessage vFacilityType_1B_Mandatory(string value, string displayName)
        {
            return cSharedValidateMessages.ValidateRequired("txtFacilityType", "1B_Mand", displayName, value);
        }
        /// <summary>
        /// Facility type may hold at most one character.
        /// </summary>
        public cMaintenanceMessage vFacilityType_1B_MaxLength(string value, string displayName)
        {
            return cSharedValidateMessages.ValidateLength("txtFacilityType", "1B_MaxLength", 1, displayName, false,value);
        }
        public cMaintenanceMessage vFacilityType_1B_Valid(string value, string displayName)
        {
            //must be 1 or 2
            var returnMessage = new cMaintenanceMessage("txtFacilityType", "1B_Valid", displayName + " must be 1 or 2");
            // Emptiness is tested on the trimmed value, but the match against "1" and "2" uses the
            // untrimmed value. Example: " 1" has trimmed length 1 and is not equal to "1", so it
            // is flagged; a value of only spaces trims to length 0 and is not flagged, leaving it
            // to the mandatory rule.
            if (value.Trim().Length > 0 && !(value == "1" || value == "2")) returnMessage.ShowMessage = true;
            return returnMessage;
        }

        /// <summary>
        /// Required rule for approved beds on txtBedsAprove.
        /// </summary>
        public cMaintenanceMessage vFacilitySizeApprovedBeds_1C_Mandatory(string value, string displayName)
        {
            return cSharedValidateMessages.ValidateRequired("txtBedsAprove", "1C_Mand", displayName, value);
        }
        /// <summary>
        /// Approved beds may be at most 3 characters, matching the ceiling of 999 checked next.
        /// </summary>
        public cMaintenanceMessage vFacilitySizeApprovedBeds_1C_MaxLength(string value, string displayName)
        {
            return cSharedValidateMessages.ValidateLength("txtBedsAprove", "1C_MaxLength", 3, displayName, true, value);
        }
        /// <summary>
        /// The bed-count helper receives 999 as the highest allowed value for approved beds.
        /// </summary>
        public cMaintenanceMessage vFacilitySizeApprovedBeds_1C_Valid(string value, string displayName)
        {
            //Max of 999
            return cSharedValidateMessages.ValidateBeds("txtBedsAprove", "1C_Valid", 999, displayName, value);
        }
        /// <summary>
        /// Required rule for operating beds on txtBedsOperate, mirroring the approved-beds rules
        /// under code 1D.
        /// </summary>
        public cMaintenanceMessage vFacilitySizeOperatingBeds_1D_Mandatory(string value, string displayName)
        {
            return cSharedValidateMessages.ValidateRequired("txtBedsOperate", "1D_Mand", displayName, value);
        }
        /// <summary>
        /// Operating beds are also capped at 3 characters.
        /// </summary>
        public cMaintenanceMessage vFacilitySizeOperatingBeds_1D_MaxLength(string value, string displayName)
        {
            return cSharedValidateMessages.ValidateLength("txtBedsOperate", "1D_MaxLength", 3, displayName, true, value);
        }
        /// <summary>
        /// Same 999 ceiling as approved beds, passed to the bed-count helper under code 1D_Valid.
        /// </summary>
        public cMaintenanceMessage vFacilitySizeOperatingBeds_1D_Valid(string value, string displayName)
        {
            //Max of 999
            return cSharedValidateMessages.ValidateBeds("txtBedsOperate", "1D_Valid", 999, displayName, value);
        }
        /// <summary>
        /// Required rule for the facility name.
        /// </summary>
        public cMaintenanceMessage vFacilityName_1F_Mandatory(string value, string displayName)
        {
            return cSharedValidateMessages.ValidateRequired("txtFacilityName", "1F_Mand", displayName, value);
        }
        /// <summary>
        /// Facility name may be up to 80 characters, the longest limit in this class, shared only
        /// with the corporation or region name in rule 1V.
        /// </summary>
        public cMaintenanceMessage vFacilityName_1F_MaxLength(string value, string displayName)
        {
            return cSharedValidateMessages.ValidateLength("txtFacilityName", "1F_MaxLength", 80, displayName, false, value);
        }
        /// <summary>
        /// Required rule for the first street address line, control txtFacilityAddress1.
        /// </summary>
        public cMaintenanceMessage vFacilityStreetAddress_1G_Mandatory(string value, string displayName)
        {
            return cSharedValidateMessages.ValidateRequired("txtFacilityAddress1", "1G_Mand", displayName, value);
        }
        /// <summary>
        /// Street address is capped at 35 characters, the same limit used for the person-name
        /// fields below.
        /// </summary>
        public cMaintenanceMessage vFacilityStreetAddress_1G_MaxLength(string value, string displayName)
        {
            return cSharedValidateMessages.ValidateLength("txtFacilityAddress1", "1G_MaxLength", 35, displayName, false, value);
        }
        /// <summary>
        /// Required rule for the facility city.
        /// </summary>
        public cMaintenanceMessage vFacilityCity_1H_Mandatory(string value, string displayName)
        {
            return cSharedValidateMessages.ValidateRequired("txtFacilityCity", "1H_Mand", displayName, value);
        }
        /// <summary>
        /// City is limited to 15 characters.
        /// </summary>
        public cMaintenanceMessage vFacilityCity_1H_MaxLength(string value, string displayName)
        {
            return cSharedValidateMessages.ValidateLength("txtFacilityCity", "1H_MaxLength", 15, displayName, false, value);
        }
        /// <summary>
        /// Required rule for the province combo box.
        /// </summary>
        public cMaintenanceMessage vFacilityProvince_1I_Mandatory(string value, string displayName)
        {
            return cSharedValidateMessages.ValidateRequired("cboFacilityProvince", "1I_Mand", displayName, value);
        }
        /// <summary>
        /// Two characters is enough for the province codes that vFacilityProvince_1I_Valid compares
        /// against, such as "ON" or "NU".
        /// </summary>
        public cMaintenanceMessage vFacilityProvince_1I_MaxLength(string value, string displayName)
        {
            return cSharedValidateMessages.ValidateLength("cboFacilityProvince", "1I_MaxLength", 2, displayName, false, value);
        }
        /// <summary>
        /// Cross-field rule: the first character of the institution number fixes which province the
        /// facility must be in. Note that the province comes first in the parameter order, then the
        /// institution.
        /// </summary>
        public cMaintenanceMessage vFacilityProvince_1I_Valid(string province, string institution, string displayName)
        {
            var returnMessage = new cMaintenanceMessage("cboFacilityProvince", "1I_Valid", displayName + " incorrect for facility");
            //SMART RULE: (Inst_num_2a & Inst_prov_2i)
            if (province != string.Empty && institution != string.Empty)
            {
                bool showMessage = false;
                // Only the first character of the institution decides the expected province, and
                // the province is compared case-sensitively. Example: institution "41234" with
                // province "qc" is flagged because "qc" is not "QC". An institution starting with
                // lower-case "n" matches no case and is not flagged.
                switch (cCommonMethods.Left(institution, 1))
                {
                    // Worked case: institution "51234" with province "QC" reaches case "5", which
                    // expects "ON", so the message is flagged; "41234" with "QC" passes.
                    case "0":
                        showMessage = province != "NL";
                        break;
                    case "1":
                        showMessage = province != "PE";
                        break;
                    case "2":
                        showMessage = province != "NS";
                        break;
                    case "3":
                        showMessage = province != "NB";
                        break;
                    case "4":
                        showMessage = province != "QC";
                        break;
                    case "5":
                        showMessage = province != "ON";
                        break;
                    case "6":
                        showMessage = province != "MB";
                        break;
                    case "7":
                        showMessage = province != "SK";
                        break;
                    case "8":
                        showMessage = province != "AB";
                        break;
                    case "9":
                        showMessage = province != "BC";
                        break;
                    // The letters Y, N and V map to the three territory codes, mirroring the
                    // letter prefixes that 1A_Valid accepts.
                    case "Y":
                        showMessage = province != "YT";
                        break;
                    case "N":
                        showMessage = province != "NT";
                        break;
                    case "V":
                        showMessage = province != "NU";
                        break;
                }
                // Any first character not listed leaves showMessage false, so an unknown prefix
                // passes here and is caught only by the format rule 1A_Valid.
                returnMessage.ShowMessage = showMessage;
            }
            return returnMessage;
        }
        /// <summary>
        /// Required rule for the facility postal code.
        /// </summary>
        public cMaintenanceMessage vFacilityPostalCode_1J_Mandatory(string value, string displayName)
        {
            return cSharedValidateMessages.ValidateRequired("txtFacilityPostal", "1J_Mand", displayName, value);
        }
        /// <summary>
        /// Six characters, so the postal code is expected without a separating space.
        /// </summary>
        public cMaintenanceMessage vFacilityPostalCode_1J_MaxLength(string value, string displayName)
        {
            return cSharedValidateMessages.ValidateLength("txtFacilityPostal", "1J_MaxLength", 6, displayName, false, value);
        }
        public cMaintenanceMessage vFacilityPostalCode_1J_Valid(string value, string displayName)
        {
            // The message text describes the ANANAN letter/digit pattern. The shared helper
            // decides whether the value breaks it, and this method only sets ShowMessage when the
            // helper reports the format invalid.
            var returnMessage = new cMaintenanceMessage("txtFacilityPostal", "1J_Valid", "Invalid " + displayName + " format. Must be in valid Postal Code format of ANANAN");
            if (cSharedValidateMessages.CheckPostalCodeFormatInvalid(value))
            {
                returnMessage.ShowMessage = true;
            }
            return returnMessage;
        }
        public cMaintenanceMessage vFacilityPostalCode_1J_FirstDigit(string postal, string displayName)
        {
            //Postals can't start with D,F, I, O, Q, U, W or Z
            var returnMessage = new cMaintenanceMessage("txtFacilityPostal", "1J_FirstDigit", displayName + " cannot have a first digit of D,F, I, O, Q, U, W or Z");
            // The first-letter test is done by the shared helper. This method only turns its
            // result into a flagged message with code 1J_FirstDigit.
            if (cSharedValidateMessages.CheckPostalCodeFirstInvalid(postal))
            {
                returnMessage.ShowMessage = true;
            }
            return returnMessage;
        }
        /// <summary>
        /// Required rule for the facility main phone number.
        /// </summary>
        public cMaintenanceMessage vFacilityTelephoneNumber_1K_Mandatory(string value, string displayName)
        {
            return cSharedValidateMessages.ValidateRequired("txtFacilityPhoneP", "1K_Mand", displayName, value);
        }
        public cMaintenanceMessage vFacilityTelephoneNumber_1K_MaxLength(string value, string displayName)
        {
            // Phone numbers are capped at 10 characters here and for every other phone and fax
            // field in this class.
            return cSharedValidateMessages.ValidateLength("txtFacilityPhoneP", "1K_MaxLength", 10, displayName,true, value);
        }
        public cMaintenanceMessage vFacilityTelephoneNumber_1K_Numeric(string value, string displayName)
        {
            // Numeric rule on the phone control; together with the length cap it holds the field
            // to digits only.
            return cSharedValidateMessages.ValidateNumeric("txtFacilityPhoneP", "1K_Numeric", displayName,value);
        }
        public cMaintenanceMessage vFacilityTelephoneNumber_1K_Valid(string value, string displayName)
        {
            // The remaining phone-number rules are left to the shared ValidatePhoneNumber helper
            // under code 1K_Valid.
            return cSharedValidateMessages.ValidatePhoneNumber("txtFacilityPhoneP", "1K_Valid", displayName,value);
        }
        /// <summary>
        /// Fax number has no mandatory rule, only length, numeric and phone-format rules.
        /// </summary>
        public cMaintenanceMessage vFacilityFaxNumber_1L_MaxLength(string value, string displayName)
        {
            return cSharedValidateMessages.ValidateLength("txtFacilityFax", "1L_MaxLength", 10, displayName, true, value);
        }
        public cMaintenanceMessage vFacilityFaxNumber_1L_Numeric(string value, string displayName)
        {
            return cSharedValidateMessages.ValidateNumeric("txtFacilityFax", "1L_Numeric", displayName, value);
        }
        public cMaintenanceMessage vFacilityFaxNumber_1L_Valid(string value, string displayName)
        {
            return cSharedValidateMessages.ValidatePhoneNumber("txtFacilityFax", "1L_Valid", displayName, value);
        }
        /// <summary>
        /// Required rule for the facility chief executive name on txtFacilityAdmin.
        /// </summary>
        public cMaintenanceMessage vFacilitySite_CEO_1M_Mandatory(string value, string displayName)
        {
            return cSharedValidateMessages.ValidateRequired("txtFacilityAdmin", "1M_Mand", displayName, value);
        }
        public cMaintenanceMessage vFacilityCEO_1M_MaxLength(string value, string displayName)
        {
            // Executive name shares the 35-character limit used for the other person names.
            return cSharedValidateMessages.ValidateLength("txtFacilityAdmin", "1M_MaxLength", 35, displayName, false, value);
        }
        /// <summary>
        /// Required rule for the site coordinator name, control txtSiteContact.
        /// </summary>
        public cMaintenanceMessage vFacilityCoordinatorName_1N_Mandatory(string value, string displayName)
        {
            return cSharedValidateMessages.ValidateRequired("txtSiteContact", "1N_Mand", displayName, value);
        }
        public cMaintenanceMessage vFacilityCoordinatorName_1N_MaxLength(string value, string displayName)
        {
            return cSharedValidateMessages.ValidateLength("txtSiteContact", "1N_MaxLength", 35, displayName, true, value);
        }
        /// <summary>
        /// Coordinator phone follows the same four-step pattern as the facility phone: required,
        /// 10-character cap, numeric, and phone format.
        /// </summary>
        public cMaintenanceMessage vFacilityCoordinatorTelephoneNumber_1O_Mandatory(string value, string displayName)
        {
            return cSharedValidateMessages.ValidateRequired("txtSitePhone", "1O_Mand", displayName, value);
        }
        public cMaintenanceMessage vFacilityCoordinatorTelephoneNumber_1O_MaxLength(string value, string displayName)
        {
            return cSharedValidateMessages.ValidateLength("txtSitePhone", "1O_MaxLength", 10, displayName, true, value);
        }
        public cMaintenanceMessage vFacilityCoordinatorTelephoneNumber_1O_Numeric(string value, string displayName)
        {
            return cSharedValidateMessages.ValidateNumeric("txtSitePhone", "1O_Numeric", displayName, value);
        }
        public cMaintenanceMessage vFacilityCoordinatorTelephoneNumber_1O_Valid(string value, string displayName)
        {
            return cSharedValidateMessages.ValidatePhoneNumber("txtSitePhone", "1O_Valid", displayName, value);
        }
        /// <summary>
        /// Coordinator fax, like the facility fax, is optional and only checked for length, digits
        /// and phone format.
        /// </summary>
        public cMaintenanceMessage vFacilityCoordinatorFaxNumber_1P_MaxLength(string value, string displayName)
        {
            return cSharedValidateMessages.ValidateLength("txtSiteFax", "1P_MaxLength", 10, displayName, true, value);
        }
        public cMaintenanceMessage vFacilityCoordinatorFaxNumber_1P_Numeric(string value, string displayName)
        {
            return cSharedValidateMessages.ValidateNumeric("txtSiteFax", "1P_Numeric", displayName, value);
        }
        public cMaintenanceMessage vFacilityCoordinatorFaxNumber_1P_Valid(string value, string displayName)
        {
            return cSharedValidateMessages.ValidatePhoneNumber("txtSiteFax", "1P_Valid", displayName, value);
        }
        /// <summary>
        /// Required rule for the coordinator email address.
        /// </summary>
        public cMaintenanceMessage vCoordinatorEmail_1Q_Mandatory(string value, string displayName)
        {
            return cSharedValidateMessages.ValidateRequired("txtSiteEmail", "1Q_Mand", displayName, value);
        }
        public cMaintenanceMessage vCoordinatorEmail_1Q_MaxLength(string value, string displayName)
        {
            // Email addresses are capped at 50 characters, for this and both submission contacts.
            return cSharedValidateMessages.ValidateLength("txtSiteEmail", "1Q_MaxLength", 50, displayName, false, value);
        }
        public cMaintenanceMessage vCoordinatorEmail_1Q_Valid(string value, string displayName)
        {
            // Email syntax is judged by the shared IsValidEmailAddress helper, not by this class.
            return cSharedValidateMessages.IsValidEmailAddress("txtSiteEmail","IQ_Valid", displayName, value);
        }
        /// <summary>
        /// Required rule for the primary data submission contact name.
        /// </summary>
        public cMaintenanceMessage vPrimaryContactName_1R_Mandatory(string value, string displayName)
        {
            return cSharedValidateMessages.ValidateRequired("txtPrimaryContact", "1R_Mand", displayName, value);
        }
        public cMaintenanceMessage vPrimaryContactName_1R_MaxLength(string value, string displayName)
        {
            return cSharedValidateMessages.ValidateLength("txtPrimaryContact", "1R_MaxLength", 35, displayName, false, value);
        }
        /// <summary>
        /// The primary contact phone repeats the facility phone checks under codes 1S.
        /// </summary>
        public cMaintenanceMessage vPrimaryDataSubmissionContactNumber_1S_Mandatory(string value, string displayName)
        {
            return cSharedValidateMessages.ValidateRequired("txtPrimaryPhone", "1S_Mand", displayName, value);
        }
        public cMaintenanceMessage vPrimaryDataSubmissionContactNumber_1S_MaxLength(string value, string displayName)
        {
            return cSharedValidateMessages.ValidateLength("txtPrimaryPhone", "1S_MaxLength", 10, displayName, true, value);
        }
        public cMaintenanceMessage vPrimaryDataSubmissionContactNumber_1S_Numeric(string value, string displayName)
        {
            return cSharedValidateMessages.ValidateNumeric("txtPrimaryPhone", "1S_Numeric", displayName, value);
        }
        public cMaintenanceMessage vPrimaryDataSubmissionContactNumber_1S_Valid(string value, string displayName)
        {
            return cSharedValidateMessages.ValidatePhoneNumber("txtPrimaryPhone", "1S_Valid", displayName, value);
        }
        /// <summary>
        /// Primary contact fax is optional, with the same three checks as the other fax fields.
        /// </summary>
        public cMaintenanceMessage vPrimaryDataSubmissionContactFaxNumber_1T_MaxLength(string value, string displayName)
        {
            return cSharedValidateMessages.ValidateLength("txtPrimaryFax", "1T_MaxLength", 10, displayName, true, value);
        }
        public cMaintenanceMessage vPrimaryDataSubmissionContactFaxNumber_1T_Numeric(string value, string displayName)
        {
            return cSharedValidateMessages.ValidateNumeric("txtPrimaryFax", "1T_Numeric", displayName, value);
        }
        public cMaintenanceMessage vPrimaryDataSubmissionContactFaxNumber_1T_Valid(string value, string displayName)
        {
            return cSharedValidateMessages.ValidatePhoneNumber("txtPrimaryFax", "1T_Valid", displayName, value);
        }
        /// <summary>
        /// Required rule for the primary contact email.
        /// </summary>
        public cMaintenanceMessage vPrimaryDataSubmissionContactEmail_1U_Mandatory(string value, string displayName)
        {
            return cSharedValidateMessages.ValidateRequired("txtPrimaryEmail", "1U_Mand", displayName, value);
        }
        public cMaintenanceMessage vPrimaryDataSubmissionContactEmail_1U_MaxLength(string value, string displayName)
        {
            return cSharedValidateMessages.ValidateLength("txtPrimaryEmail", "1U_MaxLength", 50, displayName, false, value);
        }
        /// <summary>
        /// Email syntax for the primary contact, delegated to IsValidEmailAddress with code
        /// 1U_Valid.
        /// </summary>
        public cMaintenanceMessage vPrimaryContactEmail_1U_Valid(string value, string displayName)
        {
            return cSharedValidateMessages.IsValidEmailAddress("txtPrimaryEmail","1U_Valid", displayName, value);
        }
        /// <summary>
        /// Corporation or region name is optional and only has an 80-character cap.
        /// </summary>
        public cMaintenanceMessage vFacilityCorporation_Region_Name_1V_MaxLength(string value, string displayName)
        {
            return cSharedValidateMessages.ValidateLength("txtCorpRegion", "1V_MaxLength", 80, displayName, false, value);
        }
        /// <summary>
        /// Corporation or region executive name is optional with a 35-character cap.
        /// </summary>
        public cMaintenanceMessage vCorporation_Region_CEO_Name_1W_MaxLength(string value, string displayName)
        {
            return cSharedValidateMessages.ValidateLength("txtCorpCEO", "1W_MaxLength", 35, displayName, false, value);
        }
        /// <summary>
        /// Phone extensions are capped at 6 characters and have no mandatory rule.
        /// </summary>
        public cMaintenanceMessage vFacilitySite_TelephoneExtension_1Y_MaxLength(string value, string displayName)
        {
            return cSharedValidateMessages.ValidateLength("txtFacilityExt", "1Y_MaxLength", 6, displayName, false, value);
        }
        /// <summary>
        /// Numeric rule for the facility extension; the helper IsValidPhoneExtension applies any
        /// further extension checks next.
        /// </summary>
        public cMaintenanceMessage vFacilitySite_TelephoneExtension_1Y_Numeric(string value, string displayName)
        {
            return cSharedValidateMessages.ValidateNumeric("txtFacilityExt", "1Y_Numeric", displayName, value);
        }
        public cMaintenanceMessage vFacilitySite_TelephoneExtension_1Y_Valid(string value, string displayName)
        {
            return cSharedValidateMessages.IsValidPhoneExtension("txtFacilityExt","1Y_Valid", displayName, value);
        }
        /// <summary>
        /// Coordinator extension uses the same 6-character cap, on control txtSiteExt.
        /// </summary>
        public cMaintenanceMessage vFacilityCoordinator_TelephoneExtension_1Z_MaxLength(string value, string displayName)
        {
            return cSharedValidateMessages.ValidateLength("txtSiteExt", "1Y_MaxLength", 6, displayName, true, value);
        }
        public cMaintenanceMessage vFacilityCoordinator_TelephoneExtension_1Z_Numeric(string value, string displayName)
        {
            return cSharedValidateMessages.ValidateNumeric("txtSiteExt", "1Z_Numeric", displayName, value);
        }
        public cMaintenanceMessage vFacilityCoordinator_TelephoneExtension_1Z_Valid(string value, string displayName)
        {
            return cSharedValidateMessages.IsValidPhoneExtension("txtSiteExt","1Z_Valid", displayName, value);
        }
        /// <summary>
        /// Primary contact extension follows the same length, numeric and extension-format checks
        /// under codes 1AA.
        /// </summary>
        public cMaintenanceMessage vPrimaryDataSubmissionContact_TelephoneExtension_1AA_MaxLength(string value, string displayName)
        {
            return cSharedValidateMessages.ValidateLength("txtPrimaryExt", "1AA_MaxLength", 6, displayName, true, value);
        }
        public cMaintenanceMessage vPrimaryDataSubmissionContact_TelephoneExtension_1AA_Numeric(string value, string displayName)
        {
            return cSharedValidateMessages.ValidateNumeric("txtPrimaryExt", "1AA_Numeric", displayName, value);
        }
        public cMaintenanceMessage vPrimaryDataSubmissionContact_TelephoneExtension_1AA_Valid(string value, string displayName)
        {
            return cSharedValidateMessages.IsValidPhoneExtension("txtPrimaryExt","1AA_Valid", displayName, value);
        }
        /// <summary>
        /// Cross-field rule: the secondary contact name becomes required once any of phone, fax,
        /// email or extension (1AC to 1AF) is filled in. Unlike most methods here, displayName
        /// comes first in the parameters.
        /// </summary>
        public cMaintenanceMessage vSecondaryDataSubmissionContactName_1AB_Mandatory(string displayName, string value1AB,
            string value1AC, string value1AD, string value1AE, string value1AF)
        {
            var returnMessage = new cMaintenanceMessage("txtSecondContact","1AB_Mand", displayName + " must not be spaces if any of the following data elements 1AC thru 1AF are recorded");
            // Plain Length is used, not Trim, so a value of spaces counts as recorded and null
            // throws. Example: 1AD = "6135550000" with 1AB = "" flags the message; with all of 1AC
            // to 1AF empty it is never flagged.
            if(value1AC.Length >0|| value1AD.Length > 0 || value1AE.Length > 0 || value1AF.Length > 0)
            {
                if(value1AB.Length==0)
                {
                    returnMessage.ShowMessage = true;
                }
            }
            return returnMessage;
        }
        /// <summary>
        /// The secondary contact name has the same 35-character limit as the primary.
        /// </summary>
        public cMaintenanceMessage vSecondaryDataSubmissionContactName_1AB_MaxLength(string value, string displayName)
        {
            return cSharedValidateMessages.ValidateLength("txtSecondContact","1AB_MaxLength", 35, displayName, false, value);
        }
        /// <summary>
        /// The secondary phone becomes required only when the secondary name is present. Both
        /// values are tested with untrimmed Length.
        /// </summary>
        public cMaintenanceMessage vSecondaryDataSubmissionContactNumber_1AC_Mandatory(string displayName, string value1AB, string value1AC)
        {
            var returnMessage =  new cMaintenanceMessage("txtSecondPhone","1AC_Mand", displayName + " must not be spaces if Submission Contact name is recorded");
            // Example: name "Jo" with an empty phone is flagged; an empty name with any phone
            // value is not flagged here, since the rule in the other direction is 1AB_Mandatory.
            if(value1AB.Length > 0 && value1AC.Length == 0)
            {
                returnMessage.ShowMessage = true;
            }
            return returnMessage;
        }
        /// <summary>
        /// The secondary phone then gets the usual 10-character, numeric and phone-format checks.
        /// </summary>
        public cMaintenanceMessage vSecondaryDataSubmissionContactNumber_1AC_MaxLength(string value, string displayName)
        {
            return cSharedValidateMessages.ValidateLength("txtSecondPhone","1AC_MaxLength", 10, displayName, true, value);
        }
        public cMaintenanceMessage vSecondaryDataSubmissionContactNumber_1AC_Numeric(string value, string displayName)
        {
            return cSharedValidateMessages.ValidateNumeric("txtSecondPhone","1AC_Numeric", displayName, value);
        }
        public cMaintenanceMessage vSecondaryDataSubmissionContactNumber_1AC_Valid(string value, string displayName)
        {
            return cSharedValidateMessages.ValidatePhoneNumber("txtSecondPhone","1AC_Valid", displayName, value);
        }
        /// <summary>
        /// Secondary fax has no dependency rule and is checked only for length, digits and phone
        /// format.
        /// </summary>
        public cMaintenanceMessage vSecondaryDataSubmissionFaxNumber_1AD_MaxLength(string value, string displayName)
        {
            return cSharedValidateMessages.ValidateLength("txtSecondFax","1AD_MaxLength", 10, displayName, true, value);
        }
        public cMaintenanceMessage vSecondaryDataSubmissionFaxNumber_1AD_Numeric(string value, string displayName)
        {
            return cSharedValidateMessages.ValidateNumeric("txtSecondFax","1AD_Numeric", displayName, value);
        }
        public cMaintenanceMessage vSecondaryDataSubmissionFaxNumber_1AD_Valid(string value, string displayName)
        {
            return cSharedValidateMessages.ValidatePhoneNumber("txtSecondFax","1AD_Valid", displayName, value);
        }
        /// <summary>
        /// Like 1AC, the secondary email becomes required when the secondary name is present. Here
        /// the parameter order is name, email, then displayName, which differs from the 1AB and 1AC
        /// methods, so callers must match it.
        /// </summary>
        public cMaintenanceMessage vSecondaryDataSubmissionEmailAddress_1AE_Mandatory(string value1AB, string value1AE, string displayName)
        {
            var returnMessage = new cMaintenanceMessage("txtSecondEmail","1AE_Mand", displayName + " is required");
            // Untrimmed lengths are compared, so a name made only of spaces still makes the email
            // required.
            if (value1AB.Length > 0 && value1AE.Length == 0)
            {
                returnMessage.ShowMessage = true;
            }
            return returnMessage;
        }
        /// <summary>
        /// Secondary email is capped at 50 characters, matching the other email fields.
        /// </summary>
        public cMaintenanceMessage vSecondaryDataSubmissionEmailAddress_1AE_MaxLength(string value, string displayName)
        {
            return cSharedValidateMessages.ValidateLength("txtSecondEmail","1AE_MaxLength", 50, displayName, false, value);
        }
        /// <summary>
        /// Secondary email syntax is delegated to IsValidEmailAddress with code 1AE_Valid.
        /// </summary>
        public cMaintenanceMessage vSecondaryDataSubmissionEmailAddress_1AE_Valid(string value, string displayName)
        {
            return cSharedValidateMessages.IsValidEmailAddress("txtSecondEmail","1AE_Valid", displayName, value);
           
        }
        /// <summary>
        /// Secondary extension is optional, with the 6-character cap used for all extensions.
        /// </summary>
        public cMaintenanceMessage vSecondaryDataSubmissionContact_TelephoneExtension_1AF_MaxLength(string value, string displayName)
        {
            return cSharedValidateMessages.ValidateLength("txtSecondaryExt", "1AF_MaxLength", 6, displayName, true, value);
        }
        public cMaintenanceMessage vSecondaryDataSubmissionTelephoneExtension_1AF_Numeric(string value, string displayName)
        {
            return cSharedValidateMessages.ValidateNumeric("txtSecondaryExt","1AF_Numeric", displayName, value);
        }
        /// <summary>
        /// Extension format for the secondary contact is left to the shared IsValidPhoneExtension
        /// helper.
        /// </summary>
        public cMaintenanceMessage vSecondaryDataSubmissionContact_TelephoneExtension_1AF_Valid(string value, string displayName)
        {
            return cSharedValidateMessages.IsValidPhoneExtension("txtSecondaryExt","1AF_Valid", displayName, value);
        }

        #endregion

        #endregion
    }
}
