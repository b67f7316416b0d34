/*
 * Checks the fields of a facility submission form, one rule per public method. Each public method
 * builds a cMaintenanceMessage from a control name, a rule code and the message text, sets
 * ShowMessage to true when its input breaks the rule, and returns it for the caller to act on. The
 * methods keep no state between calls and do not call each other, so they can run in any order.
 * Shared checks for province codes, alphabetic text, postal codes and email addresses live in
 * private helpers. Several format checks skip blank input, which leaves the report of an empty
 * field to the matching mandatory rule.
 */
using System;
using System.Text.RegularExpressions;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utility;
using LORLANIX.Common;
using LORLANIX.Zipper;
using LORLANIX.WinRecs;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Every public method takes the raw field value and calls Trim or Length on it before anything
    /// else, so a null string throws instead of producing a message. Callers are expected to pass
    /// an empty string for an unfilled field.
    /// </summary>
    public class cFileFacilityValidateNACRS
    {
        /// <summary>
        /// The constructor is internal, so only code in the same assembly can create this
        /// validator.
        /// </summary>
        internal cFileFacilityValidateNACRS(ICoreController coreController)
        {
            this.CoreController = coreController;
        }
        /// <summary>
        /// Holds the controller passed in at construction. None of the rule methods shown read it,
        /// so their results depend only on their arguments.
        /// </summary>
        private ICoreController CoreController { get; set; }

        #region common check 

        /// <summary>
        /// Returns true for any value that is not exactly one of the thirteen listed two-letter
        /// codes. The comparison is case-sensitive and untrimmed, so "on", " ON" and the empty
        /// string all count as invalid. An empty province is therefore reported by both FIA01 and
        /// FIA02.
        /// </summary>
        private bool CheckProvinceInvalid(string province)
        {
            if (province != "NU" &&
                province != "NT" &&
                province != "YT" &&
                province != "NL" &&
                province != "PE" &&
                province != "NS" &&
                province != "NB" &&
                province != "QC" &&
                province != "ON" &&
                province != "MB" &&
                province != "SK" &&
                province != "AB" &&
                province != "BC")
            {
                return true;
            }
            return false;
        }

        private bool CheckAlphaInvalid(string value)
        {
            // The pattern is anchored only at the start and has no end anchor. It therefore
            // requires just the first character to be a letter or whitespace, and anything may
            // follow. For example, "St. Mary's" and "A1" pass, while "3M Clinic" fails. Because \s
            // is allowed, a value that starts with a space also passes this check; leading spaces
            // are handled by the separate left-justified rules.
            Regex r = new Regex(@"^[a-zA-Z\s]+", RegexOptions.Compiled | RegexOptions.IgnoreCase);

            // Empty or whitespace-only values return false, so an alpha rule never fires on a
            // blank field. That case belongs to the mandatory rules, and optional fields stay
            // silent.
            if (value.Trim().Length > 0)
            {
                if (!r.IsMatch(value))
                {
                    return true;
                }
            }
            return false;
        }

        private bool CheckPostalCodeFirstInvalid(string postal)
        {
            // Only the first character is examined, and the comparison is case-sensitive. A
            // lowercase "d" is not flagged, and the rest of the postal code is not validated by
            // this rule.
            string firstPostalCode = cCommonMethods.Left(postal, 1);
            if (firstPostalCode == "D" ||
                firstPostalCode == "F" ||
                firstPostalCode == "I" ||
                firstPostalCode == "O" ||
                firstPostalCode == "Q" ||
                firstPostalCode == "U" ||
                firstPostalCode == "W" ||
                firstPostalCode == "Z")
            {
                return true;
            }
            return false;
        }

        private bool CheckEmailFormatInvalid(string email)
        {
            Regex r = new Regex(@"^[\w!#$%&'*+\-/=?\^_`{|}~]+(\.[\w!#$%&'*+\-/=?\^_`{|}~]+)*@((([\-\w]+\.)+[a-zA-Z]{2,4})|(([0-9]{1,3}\.){3}[0-9]{1,3}))\z", RegexOptions.Compiled | RegexOptions.IgnoreCase);

            if (email.Trim().Length > 0)
            {
                if (!r.IsMatch(email))
                {
                    return true;
                }
            }
            return false;
        }

        #endregion

        #region Facility Submission
        /// <summary>
        /// Only checks that the year is not blank; its format and range are not validated here.
        /// </summary>
        public cMaintenanceMessage vFiscalYear(string fiscalYear)
        {
            // fiscal year
            cMaintenanceMessage result = new cMaintenanceMessage("txtBatchYear", "year", "Fiscal Year is required");
            if (fiscalYear.Trim().Length == 0)
                result.ShowMessage = true;

            return result;
        }

        /// <summary>
        /// A blank province raises this message, and because the helper also rejects the empty
        /// string, FIA02 fires for the same input.
        /// </summary>
        public cMaintenanceMessage vNACRS_ReportingFacilityProvinceTerritory_FIA01(string province)
        {
            // FIA01
            cMaintenanceMessage result = new cMaintenanceMessage("cboReportProvince", "FIA01", "Reporting Facility Province/Territory Code is mandatory");
            if (province.Trim().Length == 0)
                result.ShowMessage = true;

            return result;
        }

        public cMaintenanceMessage vNACRS_ReportingFacilityProvinceTerritory_FIA02(string province)
        {
            // FIA02
            cMaintenanceMessage result = new cMaintenanceMessage("cboReportProvince", "FIA02", "Reporting Facility Province/Territory Code is invalid");
            if (CheckProvinceInvalid(province))
            {
                result.ShowMessage = true;
            }
            return result;
        }

        /// <summary>
        /// The first character of the institution number selects the province it must match. The
        /// match is case-sensitive, so a lowercase "y", "n" or "v" falls outside the switch and is
        /// never flagged.
        /// </summary>
        public cMaintenanceMessage vNACRS_ReportingFacilityProvinceTerritory_FIA03(string province, string institution)
        {
            // FIA03
            cMaintenanceMessage result = new cMaintenanceMessage("cboReportProvince", "FIA03", "Reporting Facility Prov/Terr Code is incorrect for Reporting Facility Amb. Care No");
            bool provinceMismatch = false;
            // A first character outside the listed cases leaves provinceMismatch false, so no message is
            // raised; an empty number is not flagged either. For example, "51234" with "QC" is
            // flagged, and "51234" with "ON" is not.
            switch (cCommonMethods.Left(institution, 1))
            {
                case "0": // NL
                    provinceMismatch = province != "NL";
                    break;
                case "1": // P.E.I
                    provinceMismatch = province != "PE";
                    break;
                case "2": // N.S.
                    provinceMismatch = province != "NS";
                    break;
                case "3": // NB
                    provinceMismatch = province != "NB";
                    break;
                case "4": // QC
                    provinceMismatch = province != "QC";
                    break;
                case "5": // ON
                    provinceMismatch = province != "ON";
                    break;
                case "6": // MB
                    provinceMismatch = province != "MB";
                    break;
                case "7": // SK
                    provinceMismatch = province != "SK";
                    break;
                case "8": // AB
                    provinceMismatch = province != "AB";
                    break;
                case "9": // BC
                    provinceMismatch = province != "BC";
                    break;
                case "Y": // YT
                    provinceMismatch = province != "YT";
                    break;
                case "N": // NT
                    provinceMismatch = province != "NT";
                    break;
                case "V": // NU
                    provinceMismatch = province != "NU";
                    break;
            }
            result.ShowMessage = provinceMismatch;
            return result;
        }

        public cMaintenanceMessage vNACRS_AcuteCareNumber_FIC01(string acuteCareNumber)
        {
            // FIC01
            cMaintenanceMessage result = new cMaintenanceMessage("txtAcuteCareNum", "FIC01", "Reporting Facility Acute Care Number is mandatory");
            if (acuteCareNumber.Trim().Length == 0)
                result.ShowMessage = true;

            return result;
        }

        public cMaintenanceMessage vNACRS_AcuteCareNumber_FIC03(string acuteCareNumber)
        {
            // FIC03
            cMaintenanceMessage result = new cMaintenanceMessage("txtAcuteCareNum", "FIC03", "Reporting Facility Acute Care Number is invalid");
            // The length test uses the untrimmed value, and only length is checked, not digits.
            // "ABCDE" and "1234 " both pass, while "12345 " (six characters) is flagged. A blank
            // value is left to FIC01.
            if (acuteCareNumber.Trim().Length > 0 &&
                acuteCareNumber.Length != 5)
            {
                result.ShowMessage = true;
            }
            return result;
        }

        public cMaintenanceMessage vNACRS_FacilityName_FID01(string facilityName)
        {
            // FID01
            cMaintenanceMessage result = new cMaintenanceMessage("txtFacilityName", "FID01", "Facility Name is mandatory");
            if (facilityName.Trim().Length == 0)
                result.ShowMessage = true;

            return result;
        }

        public cMaintenanceMessage vNACRS_FacilityName_FID02(string facilityName)
        {
            // FID02
            cMaintenanceMessage result = new cMaintenanceMessage("txtFacilityName", "FID02", "Facility Name must be alpha");
            if (CheckAlphaInvalid(facilityName))
            {
                result.ShowMessage = true;
            }
            return result;
        }

        /// <summary>
        /// Only a leading space character counts as not left-justified; a leading tab is not
        /// detected by this test.
        /// </summary>
        public cMaintenanceMessage vNACRS_FacilityName_FID03(string facilityName)
        {
            // FID03
            cMaintenanceMessage result = new cMaintenanceMessage("txtFacilityName", "FID03", "Facility Name must be left justified");
            if (cCommonMethods.Left(facilityName, 1) == " ")
            {
                result.ShowMessage = true;
            }
            return result;
        }

        /// <summary>
        /// The site name has no mandatory rule here, so an empty site name passes both FIE02 and
        /// FIE03.
        /// </summary>
        public cMaintenanceMessage vNACRS_FacilitySiteName_FIE02(string facilitySiteName)
        {
            // FIE02
            cMaintenanceMessage result = new cMaintenanceMessage("txtFacilitySiteName", "FIE02", "Facility Site Name must be alpha");
            if (CheckAlphaInvalid(facilitySiteName))
            {
                result.ShowMessage = true;
            }
            return result;
        }

        public cMaintenanceMessage vNACRS_FacilitySiteName_FIE03(string facilitySiteName)
        {
            // FIE03
            cMaintenanceMessage result = new cMaintenanceMessage("txtFacilitySiteName", "FIE03", "Facility Site Name must be left justified");
            if (cCommonMethods.Left(facilitySiteName, 1) == " ")
            {
                result.ShowMessage = true;
            }
            return result;
        }

        public cMaintenanceMessage vNACRS_Street_FIF01(string street)
        {
            // FIF01
            cMaintenanceMessage result = new cMaintenanceMessage("txtSiteAddress1", "FIF01", "Street is mandatory");
            if (street.Trim().Length == 0)
                result.ShowMessage = true;

            return result;
        }

        public cMaintenanceMessage vNACRS_Street_FIF03(string street)
        {
            // FIF03
            cMaintenanceMessage result = new cMaintenanceMessage("txtSiteAddress1", "FIF03", "Street must be left justified");
            if (cCommonMethods.Left(street, 1) == " ")
            {
                result.ShowMessage = true;
            }
            return result;
        }

        public cMaintenanceMessage vNACRS_SiteCity_FIG01(string city)
        {
            // FIG01
            cMaintenanceMessage result = new cMaintenanceMessage("txtSiteCity", "FIG01", "City is mandatory");
            if (city.Trim().Length == 0)
                result.ShowMessage = true;

            return result;
        }

        public cMaintenanceMessage vNACRS_SiteCity_FIG03(string city)
        {
            // FIG03
            cMaintenanceMessage result = new cMaintenanceMessage("txtSiteCity", "FIG03", "City must be left justified");
            if (cCommonMethods.Left(city, 1) == " ")
            {
                result.ShowMessage = true;
            }
            return result;
        }

        public cMaintenanceMessage vNACRS_PostalCode_FIH01(string postal)
        {
            // FIH01
            cMaintenanceMessage result = new cMaintenanceMessage("txtSitePostal", "FIH01", "Postal Code is mandatory");
            if (postal.Trim().Length == 0)
                result.ShowMessage = true;

            return result;
        }

        /// <summary>
        /// The outcome rests on the first letter alone, through CheckPostalCodeFirstInvalid.
        /// "K1A0B1" passes, and so does any longer or malformed string that starts with an allowed
        /// letter.
        /// </summary>
        public cMaintenanceMessage vNACRS_PostalCode_FIH02(string postal)
        {
            // FIH02
            cMaintenanceMessage result = new cMaintenanceMessage("txtSitePostal", "FIH02", "Postal Code is invalid");
            if (CheckPostalCodeFirstInvalid(postal))
            {
                result.ShowMessage = true;
            }
            return result;
        }

        public cMaintenanceMessage vNACRS_FirstContactName_FII01(string contactName)
        {
            // FII01
            cMaintenanceMessage result = new cMaintenanceMessage("txtContactNameP", "FII01", "1st Ambulatory Care Contact Name is mandatory");
            if (contactName.Trim().Length == 0)
                result.ShowMessage = true;

            return result;
        }

        public cMaintenanceMessage vNACRS_FirstContactName_FII02(string contactName)
        {
            // FII02
            cMaintenanceMessage result = new cMaintenanceMessage("txtContactNameP", "FII02", "1st Ambulatory Care Contact Name must be alpha");
            if (CheckAlphaInvalid(contactName))
            {
                result.ShowMessage = true;
            }
            return result;
        }

        public cMaintenanceMessage vNACRS_FirstContactName_FII03(string contactName)
        {
            // FII03
            cMaintenanceMessage result = new cMaintenanceMessage("txtContactNameP", "FII03", "1st Ambulatory Care Contact Name must be left justified");
            if (cCommonMethods.Left(contactName, 1) == " ")
            {
                result.ShowMessage = true;
            }
            return result;
        }

        public cMaintenanceMessage vNACRS_FirstContactNumber_FIJ01(string contactNumber)
        {
            // FIJ01
            cMaintenanceMessage result = new cMaintenanceMessage("txtContactPhoneP", "FIJ01", "1st Ambulatory Care Contact Telephone Number is mandatory");
            if (contactNumber.Trim().Length == 0)
                result.ShowMessage = true;

            return result;
        }

        /// <summary>
        /// Unlike most format rules, the emptiness test here is on the untrimmed length. A
        /// whitespace-only value such as "   " is flagged, because its length 3 is not 10, while an
        /// empty string is not. A ten-character value must also satisfy cCommonMethods.IsNumber;
        /// separators such as "416-555-01" fail on that test even though their length is 10.
        /// </summary>
        public cMaintenanceMessage vNACRS_FirstContactNumber_FIJ_Valid(string contactNumber)
        {
            // Valid
            cMaintenanceMessage result = new cMaintenanceMessage("txtContactPhoneP", "FIJ_Valid", "1st Ambulatory Care Contact Telephone Number must be 10 digit");
            if (contactNumber.Length > 0)
            {
                if (contactNumber.Length != 10 ||
                    !cCommonMethods.IsNumber(contactNumber))
                {
                    result.ShowMessage = true;
                }
            }
            return result;
        }

        public cMaintenanceMessage vNACRS_FirstContactNumber_FIJ03(string contactNumber)
        {
            // FIJ03
            cMaintenanceMessage result = new cMaintenanceMessage("txtContactPhoneP", "FIJ03", "1st Ambulatory Care Contact Telephone Number must be left justified");
            if (cCommonMethods.Left(contactNumber, 1) == " ")
            {
                result.ShowMessage = true;
            }
            return result;
        }

        /// <summary>
        /// The extension is only checked for a leading space; it has no mandatory, length or digit
        /// rule here.
        /// </summary>
        public cMaintenanceMessage vNACRS_FirstContactExt_FIK03(string contactExt)
        {
            // FIK03
            cMaintenanceMessage result = new cMaintenanceMessage("txtContactExtP", "FIK03", "1st Ambulatory Care Contact Telephone Extension must be left justified");
            if (cCommonMethods.Left(contactExt, 1) == " ")
            {
                result.ShowMessage = true;
            }
            return result;
        }

        public cMaintenanceMessage vNACRS_FirstContactEmail_FIL01(string contactEmail)
        {
            // FIL01
            cMaintenanceMessage result = new cMaintenanceMessage("txtContactEMailP", "FIL01", "1st Ambulatory Care Email Address is mandatory");
            if (contactEmail.Trim().Length == 0)
                result.ShowMessage = true;

            return result;
        }

        /// <summary>
        /// Blank input returns no message here, so an empty address is reported only by FIL01.
        /// </summary>
        public cMaintenanceMessage vNACRS_FirstContactEmail_FIL02(string contactEmail)
        {
            // FIL02
            cMaintenanceMessage result = new cMaintenanceMessage("txtContactEMailP", "FIL02", "1st Ambulatory Care Contact Email Address invalid");
            if (CheckEmailFormatInvalid(contactEmail))
            {
                result.ShowMessage = true;
            }
            return result;
        }

        public cMaintenanceMessage vNACRS_FirstContactEmail_FIL03(string contactEmail)
        {
            // FIL03
            cMaintenanceMessage result = new cMaintenanceMessage("txtContactEMailP", "FIL03", "1st Ambulatory Care Email Address must be left justified");
            if (cCommonMethods.Left(contactEmail, 1) == " ")
            {
                result.ShowMessage = true;
            }
            return result;
        }

        /// <summary>
        /// The second contact has no mandatory name or email rule, so an empty second-contact field
        /// passes every second-contact check.
        /// </summary>
        public cMaintenanceMessage vNACRS_SecondContactName_FIM02(string contactName)
        {
            // FIM02
            cMaintenanceMessage result = new cMaintenanceMessage("txtContactNameS", "FIM02", "2nd Ambulatory Care Contact Name must be alpha");
            if (CheckAlphaInvalid(contactName))
            {
                result.ShowMessage = true;
            }
            return result;
        }

        public cMaintenanceMessage vNACRS_SecondContactName_FIM03(string contactName)
        {
            // FII03
            cMaintenanceMessage result = new cMaintenanceMessage("txtContactNameS", "FII03", "2nd Ambulatory Care Contact Name must be left justified");
            if (cCommonMethods.Left(contactName, 1) == " ")
            {
                result.ShowMessage = true;
            }
            return result;
        }

        /// <summary>
        /// This follows the same logic as the first contact's number: an empty string passes, while
        /// whitespace-only or any length other than 10 is flagged. A ten-character value must also
        /// satisfy cCommonMethods.IsNumber.
        /// </summary>
        public cMaintenanceMessage vNACRS_SecondContactNumber_FIN_Valid(string contactNumber)
        {
            // Valid
            cMaintenanceMessage result = new cMaintenanceMessage("txtContactPhoneS", "FIN_Valid", "2nd Ambulatory Care Contact Telephone Number must be 10 digit");
            if (contactNumber.Length > 0)
            {
                if (contactNumber.Length != 10 ||
                    !cCommonMethods.IsNumber(contactNumber))
                {
                    result.ShowMessage = true;
                }
            }
            return result;
        }

        public cMaintenanceMessage vNACRS_SecondContactNumber_FIN03(string contactNumber)
        {
            // FIN03
            cMaintenanceMessage result = new cMaintenanceMessage("txtContactPhoneS", "FIN03", "2nd Ambulatory Care Contact Telephone Number must be left justified");
            if (cCommonMethods.Left(contactNumber, 1) == " ")
            {
                result.ShowMessage = true;
            }
            return result;
        }

        public cMaintenanceMessage vNACRS_SecondContactExt_FIO03(string contactExt)
        {
            // FIO03
            cMaintenanceMessage result = new cMaintenanceMessage("txtContactExtS", "FIO03", "2nd Ambulatory Care Contact Telephone Extension must be left justified");
            if (cCommonMethods.Left(contactExt, 1) == " ")
            {
                result.ShowMessage = true;
            }
            return result;
        }

        public cMaintenanceMessage vNACRS_SecondContactEmail_FIP02(string contactEmail)
        {
            // FIP02
            cMaintenanceMessage result = new cMaintenanceMessage("txtContactEMailS", "FIP02", "2nd Ambulatory Care Contact Email Address invalid");
            if (CheckEmailFormatInvalid(contactEmail))
            {
                result.ShowMessage = true;
            }
            return result;
        }

        public cMaintenanceMessage vNACRS_SecondContactEmail_FIP03(string contactEmail)
        {
            // FIP03
            cMaintenanceMessage result = new cMaintenanceMessage("txtContactEMailS", "FIP03", "2nd Ambulatory Care Email Address must be left justified");
            if (cCommonMethods.Left(contactEmail, 1) == " ")
            {
                result.ShowMessage = true;
            }
            return result;
        }

        public cMaintenanceMessage vNACRS_FaxNumber_FIQ01(string faxNumber)
        {
            // FIQ01
            cMaintenanceMessage result = new cMaintenanceMessage("txtFax", "FIQ01", "Ambulatory Care Contact Fax Number is mandatory");
            if (faxNumber.Trim().Length == 0)
                result.ShowMessage = true;

            return result;
        }

        /// <summary>
        /// This uses the same ten-character test as the contact numbers. For example, "6135550199"
        /// passes if IsNumber accepts it, while "613555019" (nine characters) is flagged.
        /// </summary>
        public cMaintenanceMessage vNACRS_FaxNumber_FIQ_Valid(string faxNumber)
        {
            // Valid
            cMaintenanceMessage result = new cMaintenanceMessage("txtFax", "FIQ_Valid", "Ambulatory Care Contact Fax Number must be 10 digit");
            if (faxNumber.Length > 0)
            {
                if (faxNumber.Length != 10 ||
                    !cCommonMethods.IsNumber(faxNumber))
                {
                    result.ShowMessage = true;
                }
            }
            return result;
        }

        public cMaintenanceMessage vNACRS_FaxNumber_FIQ03(string faxNumber)
        {
            // FIQ03
            cMaintenanceMessage result = new cMaintenanceMessage("txtFax", "FIQ03", "Ambulatory Care Contact Fax Number must be left justified");
            if (cCommonMethods.Left(faxNumber, 1) == " ")
            {
                result.ShowMessage = true;
            }
            return result;
        }

        /// <summary>
        /// The message is raised only when all six flags are false; any single true flag clears it.
        /// It is always attached to the emergency checkbox control, whichever flags were left
        /// unset.
        /// </summary>
        public cMaintenanceMessage vNACRS_Flag_FIT04(bool emergFlag, bool dayFlag, bool oncologyFlag, bool renalFlag, bool cardiacFlag, bool otherFlag)
        {
            // FIT04
            cMaintenanceMessage result = new cMaintenanceMessage("chkEmergFlag", "FIT04", "At least one type of submission records must be coded Y");
            if (!emergFlag && !dayFlag && !oncologyFlag && !renalFlag && !cardiacFlag && !otherFlag)
            {
                result.ShowMessage = true;
            }
            return result;
        }

        public cMaintenanceMessage vNACRS_ReprotingLevelCode_FIY01(string levelCode)
        {
            // FIY01
            cMaintenanceMessage result = new cMaintenanceMessage("mibReportingLevelCode", "FIY01", "Reporting Level Code is mandatory");
            if (levelCode.Trim().Length == 0)
                result.ShowMessage = true;

            return result;
        }

        public cMaintenanceMessage vNACRS_ReprotingLevelCode_FIY02(string levelCode)
        {
            // FIY02
            cMaintenanceMessage result = new cMaintenanceMessage("mibReportingLevelCode", "FIY02", "Reporting Level Code is invalid");
            // The check is exact and case-sensitive: "a", " A" or "AB" are flagged. The untrimmed
            // length test means only a truly empty string is skipped, so " " is flagged here as
            // well as by FIY01.
            if (levelCode.Length > 0 &&
                levelCode != "A" && 
                levelCode != "B" &&
                levelCode != "C" &&
                levelCode != "D" &&
                levelCode != "E")
            {
                result.ShowMessage = true;
            }
            return result;
        }

        public cMaintenanceMessage vNACRS_ReprotingLevelCode_FIY05(string levelCode, string province)
        {
            // FIY05
            cMaintenanceMessage result = new cMaintenanceMessage("mibReportingLevelCode", "FIY05", "Reporting Level Code should be D for Ontario");
            // There is no emptiness guard. With province "ON", an empty level code is flagged by
            // both FIY01 and this rule, and a level code "A" is flagged only here. With any other
            // province, for example "QC", this rule never fires. The province must match "ON"
            // exactly.
            if (province == "ON" && levelCode != "D")
            {
                result.ShowMessage = true;
            }
            return result;
        }
        #endregion
    }
}
