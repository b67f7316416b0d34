/*
 * Checks institution file fields against DAD edit rules, with one method per rule code. Each rule
 * method builds a cMaintenanceMessage from a control name, the rule code and a message text, and
 * sets ShowMessage to true when the value breaks the rule. The message is returned in both cases,
 * so callers must test the flag. Private helpers do the shared work: the province list, the postal
 * code pattern and first letter, the email pattern, and whether the institution is acute. The
 * acute check is the only one that reads outside data; it looks up the institution profile through
 * CoreController.
 */
using System;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Data;

using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Built only inside the assembly, bound to the controller it is given. The only state kept
    /// between calls is that controller, so the rule methods can run in any order and any number of
    /// times.
    /// </summary>
    public class cFileInstitutionValidateDAD
    {
        internal cFileInstitutionValidateDAD(ICoreController coreController)
        {
            CoreController = coreController;
        }

        ICoreController CoreController { get; set; }

        /// <summary>
        /// Returns true only when the profile holds an institution with this record ID and its
        /// InstitutionType element is exactly "1". An ID not found in the profile gives false, so
        /// rules that fire on a non-acute institution also fire for an unknown one.
        /// </summary>
        bool CheckInstitutionAcute(int institution)
        {
            IInstitution inst = CoreController.CoreControlDetail.Profile.GetInstitutionByRecordID(institution);

            if (inst != null)
            {
                if (inst.InstitutionElements[LORLANIX.ClassInterfaces.eProfileElement.InstitutionType] == "1")
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Looks up the care type for a validate code in LU_Institutions, where a NULL column reads
        /// as 0. A blank or whitespace-only code skips the query and returns "". If no row matches,
        /// "" is returned as well; otherwise the first column of the first row is returned as text.
        /// </summary>
        string InstCareType(string institution)
        {
            string InstCareType = "";

            if (institution.Trim().Length > 0)
            {
                StringBuilder sb = new StringBuilder();

                sb.Append("select isnull(InstCareType, 0) from LU_Institutions with(nolock) where ValidateCode = ");
                sb.Append(cCommonMethods.FormatVarchar(institution));

                DataSet DS = cDataAccess.GetInstance().RetrieveStatement(new cCommand(ClassInterfaces.eCommandType.TextStatement, sb.ToString(), ""));

                // The using block disposes the DataSet once the first value has been copied out
                // into InstCareType.
                using (DS)
                {
                    if (DS.Tables[0].Rows.Count > 0)
                    {
                        InstCareType = DS.Tables[0].Rows[0][0].ToString();
                    }
                }
            }

            return InstCareType;
        }

        /// <summary>
        /// Returns true for anything outside the thirteen two-letter codes. The comparison is
        /// exact, so "on", " ON" and "" are all invalid. A null also counts as invalid and does not
        /// throw, because only equality is used.
        /// </summary>
        bool CheckProvinceInvalid(string province)
        {
            if (province != "NU" && province != "NT"
                && province != "YT" && province != "NL"
                && province != "PE" && province != "NS" && province != "NB"
                && province != "QC" && province != "ON"
                && province != "MB" && province != "SK"
                && province != "AB" && province != "BC")
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// The pattern needs letter, digit, letter, digit, letter, digit at the start, ignoring
        /// case, and nothing is anchored at the end. So "K1A0B1" and "K1A0B1X" pass, while "K1A
        /// 0B1" fails on the space. A blank value returns false, which leaves that case to the
        /// not-blank rules.
        /// </summary>
        bool CheckPostalCodeFormatInvalid(string postal)
        {
            Regex r = new Regex(@"^[ABCDEFGHIJKLMNOPQRSTUVWXYZ][0-9][ABCDEFGHIJKLMNOPQRSTUVWXYZ][0-9][ABCDEFGHIJKLMNOPQRSTUVWXYZ][0-9]", RegexOptions.Compiled | RegexOptions.IgnoreCase);
            if (postal.Trim().Length > 0)
            {
                if (!r.IsMatch(postal))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Only the first character is tested. The comparison with the eight uppercase letters is
        /// exact, so a lowercase first letter is not flagged by this check.
        /// </summary>
        bool CheckPostalCodeFirstInvalid(string postal)
        {
            string firstpostal = cCommonMethods.Left(postal, 1);

            if ((firstpostal == "D") || (firstpostal == "F")
                || (firstpostal == "I") || (firstpostal == "O")
                || (firstpostal == "Q") || (firstpostal == "U")
                || (firstpostal == "W") || (firstpostal == "Z"))
            {
                return true;
            }

            return false;
        }

        bool CheckEmailFormatInvalid(string email)
        {
            Regex r = new Regex(@"^[\w!#$%&'*+\-/=?\^_`{|}~]+(\.[\w!#$%&'*+\-/=?\^_`{|}~]+)*" + "@" + @"((([\-\w]+\.)+[a-zA-Z]{2,4})|(([0-9]{1,3}\.){3}[0-9]{1,3}))\z", RegexOptions.Compiled | RegexOptions.IgnoreCase);
            if (email.Trim().Length > 0)
            {
                if (!r.IsMatch(email))
                {
                    return true;
                }
            }
            return false;
        }

        #region Validations

        /// <summary>
        /// Flags only a blank or whitespace-only year; what the year holds is not otherwise
        /// checked. Like the other blank rules it calls Trim, so it expects a non-null string.
        /// </summary>
        public cMaintenanceMessage vFiscalYear(string fiscalYear)
        {
            cMaintenanceMessage thisMessage = new cMaintenanceMessage("txtBatchYear", "year", "Fiscal Year is required");
            if (fiscalYear.Trim().Length == 0)
            {
                thisMessage.ShowMessage = true;
            }
            return thisMessage;
        }

        /// <summary>
        /// Uses the shared province list, so a blank or null province fails here too. A blank one
        /// also fails the separate blank rule wherever the caller runs both.
        /// </summary>
        public cMaintenanceMessage vDAD_ReportingFacilityProvinceTerritory_01_13_05(string province)
        {
            cMaintenanceMessage thisMessage = new cMaintenanceMessage("cboReportProvince", "01 13 05", "Reporting institution province/territory must be NU, NT, YT, NL, PE, NS, NB, QC, ON, MB, SK, AB or BC");

            if (CheckProvinceInvalid(province))
            {
                thisMessage.ShowMessage = true;
            }
            return thisMessage;
        }

        /// <summary>
        /// Checks the province against the first character of the institution number. The digits 0
        /// to 9 map in order to NL, PE, NS, NB, QC, ON, MB, SK, AB and BC, and Y, N and V map to
        /// YT, NT and NU. Example: institution "51234" with province "QC" takes case "5", which
        /// expects ON, so the message shows.
        /// </summary>
        public cMaintenanceMessage vDAD_Province_Inst(string province, string institution)
        {
            cMaintenanceMessage thisMessage = new cMaintenanceMessage("cboReportProvince", "vProvince_Inst", "Facility province/territory code is incorrect for facility DAD institution number");

            bool show = false;
            // A first character not in the list, including one from a blank institution, matches
            // no case and leaves show false, so this rule never flags an unknown prefix.
            switch (cCommonMethods.Left(institution, 1))
            {
                case "0":
                    if (province != "NL")
                        show = true;
                    break;
                case "1":
                    if (province != "PE")
                        show = true;
                    break;
                case "2":
                    if (province != "NS")
                        show = true;
                    break;
                case "3":
                    if (province != "NB")
                        show = true;
                    break;
                case "4":
                    if (province != "QC")
                        show = true;
                    break;
                case "5":
                    if (province != "ON")
                        show = true;
                    break;
                case "6":
                    if (province != "MB")
                        show = true;
                    break;
                case "7":
                    if (province != "SK")
                        show = true;
                    break;
                case "8":
                    if (province != "AB")
                        show = true;
                    break;
                case "9":
                    if (province != "BC")
                        show = true;
                    break;
                case "Y":
                    if (province != "YT")
                        show = true;
                    break;
                case "N":
                    if (province != "NT")
                        show = true;
                    break;
                case "V":
                    if (province != "NU")
                        show = true;
                    break;
            }

            // Unlike the other rules, this one writes the flag in both outcomes rather than
            // setting it only on failure.
            thisMessage.ShowMessage = show;
            return thisMessage;
        }

        /// <summary>
        /// Whitespace-only counts as blank, and a null address throws on Trim.
        /// </summary>
        public cMaintenanceMessage vDAD_SiteStreetAddress1_50_04_16(string address)
        {
            cMaintenanceMessage thisMessage = new cMaintenanceMessage("txtSiteAddress1", "50 04 16", "Site street address 1 must not be blank");
            if (address.Trim().Length == 0)
            {
                thisMessage.ShowMessage = true;
            }
            return thisMessage;
        }

        public cMaintenanceMessage vDAD_SiteCity_50_06_16(string city)
        {
            cMaintenanceMessage thisMessage = new cMaintenanceMessage("txtSiteCity", "50 06 16", "Site city must not be blank");
            if (city.Trim().Length == 0)
            {
                thisMessage.ShowMessage = true;
            }
            return thisMessage;
        }

        /// <summary>
        /// The same list check as 01 13 05, tied to the site province control.
        /// </summary>
        public cMaintenanceMessage vDAD_SiteProvince_50_07_05(string province)
        {
            cMaintenanceMessage thisMessage = new cMaintenanceMessage("cboSiteProvince", "50 07 05", "Site province must be NU, NT, YT, NL, PE, NS, NB, QC, ON, MB, SK, AB or BC");

            if (CheckProvinceInvalid(province))
            {
                thisMessage.ShowMessage = true;
            }
            return thisMessage;
        }

        /// <summary>
        /// Blank check that pairs with the 50 07 05 list rule, so an empty site province raises
        /// both messages.
        /// </summary>
        public cMaintenanceMessage vDAD_SiteProvince_50_70_16(string province)
        {
            cMaintenanceMessage thisMessage = new cMaintenanceMessage("cboSiteProvince", "50 07 16", "Site province must not be blank");
            if (province.Trim().Length == 0)
            {
                thisMessage.ShowMessage = true;
            }
            return thisMessage;
        }

        /// <summary>
        /// The format check skips blank values, so a blank site postal code is reported only by 50
        /// 08 16.
        /// </summary>
        public cMaintenanceMessage vDAD_SitePostalCode_50_08_05(string postal)
        {
            cMaintenanceMessage thisMessage = new cMaintenanceMessage("txtSitePostal", "50 08 05", "Site postal code must be in the format ANANAN");
            if (CheckPostalCodeFormatInvalid(postal))
            {
                thisMessage.ShowMessage = true;
            }
            return thisMessage;
        }

        /// <summary>
        /// A blank postal code passes, because an empty first character matches none of the eight
        /// letters.
        /// </summary>
        public cMaintenanceMessage vDAD_SitePostalCode_50_08_11(string postal)
        {
            cMaintenanceMessage thisMessage = new cMaintenanceMessage("txtSitePostal", "50 08 11", "Site postal code cannot have a first digit of D,F, I, O, Q, U, W or Z");

            if (CheckPostalCodeFirstInvalid(postal))
            {
                thisMessage.ShowMessage = true;
            }
            return thisMessage;
        }

        public cMaintenanceMessage vDAD_SitePostalCode_50_08_16(string postal)
        {
            cMaintenanceMessage thisMessage = new cMaintenanceMessage("txtSitePostal", "50 08 16", "Site postal code must not be blank");
            if (postal.Trim().Length == 0)
            {
                thisMessage.ShowMessage = true;
            }
            return thisMessage;
        }

        /// <summary>
        /// The mailing address rules repeat the site rules on the mailing controls, with the same
        /// handling of blank and malformed values.
        /// </summary>
        public cMaintenanceMessage vDAD_MailingStreetAddress1_50_09_16(string address)
        {
            cMaintenanceMessage thisMessage = new cMaintenanceMessage("txtMailAddress1", "50 09 16", "Mailing street address 1 must not be blank");
            if (address.Trim().Length == 0)
            {
                thisMessage.ShowMessage = true;
            }
            return thisMessage;
        }

        public cMaintenanceMessage vDAD_MalingCity_50_11_16(string city)
        {
            cMaintenanceMessage thisMessage = new cMaintenanceMessage("txtMailCity", "50 11 16", "Mailing city must not be blank");
            if (city.Trim().Length == 0)
            {
                thisMessage.ShowMessage = true;
            }
            return thisMessage;
        }

        /// <summary>
        /// The same province list as the site and reporting rules, so an empty mailing province
        /// fails here and under 50 12 16.
        /// </summary>
        public cMaintenanceMessage vDAD_MailingProvince_50_12_05(string province)
        {
            cMaintenanceMessage thisMessage = new cMaintenanceMessage("cboMailProvince", "50 12 05", "Mailing province must be NU, NT, YT, NL, PE, NS, NB, QC, ON, MB, SK, AB or BC");

            if (CheckProvinceInvalid(province))
            {
                thisMessage.ShowMessage = true;
            }
            return thisMessage;
        }

        public cMaintenanceMessage vDAD_MailingProvince_50_12_16(string province)
        {
            cMaintenanceMessage thisMessage = new cMaintenanceMessage("cboMailProvince", "50 12 16", "Mailing province must not be blank");
            if (province.Trim().Length == 0)
            {
                thisMessage.ShowMessage = true;
            }
            return thisMessage;
        }

        /// <summary>
        /// A blank mailing postal code passes this format rule and is left to 50 13 16.
        /// </summary>
        public cMaintenanceMessage vDAD_MailingPostalCode_50_13_05(string postal)
        {
            cMaintenanceMessage thisMessage = new cMaintenanceMessage("txtMailPostal", "50 13 05", "Mailing postal code must be in the format ANANAN");
            if (CheckPostalCodeFormatInvalid(postal))
            {
                thisMessage.ShowMessage = true;
            }
            return thisMessage;
        }

        public cMaintenanceMessage vDAD_MailingPostalCode_50_13_11(string postal)
        {
            cMaintenanceMessage thisMessage = new cMaintenanceMessage("txtMailPostal", "50 13 11", "Mailing postal code cannot have a first digit of D,F, I, O, Q, U, W or Z");

            if (CheckPostalCodeFirstInvalid(postal))
            {
                thisMessage.ShowMessage = true;
            }
            return thisMessage;
        }

        public cMaintenanceMessage vDAD_MailingPostalCode_50_13_16(string postal)
        {
            cMaintenanceMessage thisMessage = new cMaintenanceMessage("txtMailPostal", "50 13 16", "Mailing postal code must not be blank");
            if (postal.Trim().Length == 0)
            {
                thisMessage.ShowMessage = true;
            }
            return thisMessage;
        }

        /// <summary>
        /// The primary contact name is required outright, unlike the secondary contact fields,
        /// which are required only when another secondary field is coded.
        /// </summary>
        public cMaintenanceMessage vDAD_PrimaryContactName_50_14_16(string name)
        {
            cMaintenanceMessage thisMessage = new cMaintenanceMessage("txtContactNameP", "50 14 16", "Primary contact name must not be blank");
            if (name.Trim().Length == 0)
            {
                thisMessage.ShowMessage = true;
            }
            return thisMessage;
        }

        /// <summary>
        /// Only a coded number is checked. Its trimmed length must be 10 and IsNumber must accept
        /// the untrimmed string. "613 555 0100" fails on its trimmed length of 12, while a blank
        /// number passes here and is left to 50 15 16.
        /// </summary>
        public cMaintenanceMessage vDAD_PrimaryContactPhoneNumber_50_15_06(string phone)
        {
            cMaintenanceMessage thisMessage = new cMaintenanceMessage("txtContactPhoneP", "50 15 06", "Primary contact phone number must be 10 numerics");

            if (phone.Trim().Length > 0)
            {
                if ((phone.Trim().Length != 10) || (!cCommonMethods.IsNumber(phone)))
                {
                    thisMessage.ShowMessage = true;
                }
            }

            return thisMessage;
        }

        public cMaintenanceMessage vDAD_PrimaryContactPhoneNumber_50_15_16(string phone)
        {
            cMaintenanceMessage thisMessage = new cMaintenanceMessage("txtContactPhoneP", "50 15 16", "Primary contact phone number must not be blank");
            if (phone.Trim().Length == 0)
            {
                thisMessage.ShowMessage = true;
            }
            return thisMessage;
        }

        /// <summary>
        /// The primary email is not required by any rule here; a blank address passes and only a
        /// coded, malformed one is flagged.
        /// </summary>
        public cMaintenanceMessage vDAD_PrimaryContactEmail_50_16_05(string address)
        {
            cMaintenanceMessage thisMessage = new cMaintenanceMessage("txtContactEMailP", "50 16 05", "Primary contact email address is not a valid email");
            if (CheckEmailFormatInvalid(address))
            {
                thisMessage.ShowMessage = true;
            }
            return thisMessage;
        }

        /// <summary>
        /// The three secondary-contact presence rules mirror each other: each one flags its own
        /// field when it is blank and either of the other two is coded. Example: phone coded, name
        /// and email blank, so 50 17 16 and 50 19 16 show while 50 18 16 does not. A secondary
        /// contact left fully blank raises none of them.
        /// </summary>
        public cMaintenanceMessage vDAD_SecondaryContactName_50_17_16(string name, string phone, string email)
        {
            cMaintenanceMessage thisMessage = new cMaintenanceMessage("txtContactNameS", "50 17 16", "If secondary contact phone number or secondary contact email is coded, secondary contact name must be coded");

            if (name.Trim().Length == 0)
            {
                if ((phone.Trim().Length > 0) || (email.Trim().Length > 0))
                {
                    thisMessage.ShowMessage = true;
                }
            }

            return thisMessage;
        }

        /// <summary>
        /// The same ten-character numeric test as the primary phone, and a blank number passes here
        /// too.
        /// </summary>
        public cMaintenanceMessage vDAD_SecondaryContactPhone_50_18_06(string phone)
        {
            cMaintenanceMessage thisMessage = new cMaintenanceMessage("txtContactPhoneS", "50 18 06", "If secondary contact phone number is coded it must be 10 numerics");

            if (phone.Trim().Length > 0)
            {
                if ((phone.Trim().Length != 10) || (!cCommonMethods.IsNumber(phone)))
                {
                    thisMessage.ShowMessage = true;
                }
            }

            return thisMessage;
        }

        /// <summary>
        /// The parameter order differs from 50 17 16 and 50 19 16, where the field being tested
        /// comes first and the other two follow in other orders, so check the call sites when
        /// changing these.
        /// </summary>
        public cMaintenanceMessage vDAD_SecondaryContactPhone_50_18_16(string phone, string name, string email)
        {
            cMaintenanceMessage thisMessage = new cMaintenanceMessage("txtContactPhoneS", "50 18 16", "If secondary contact name or secondary contact email is coded, secondary contact phone number must be coded");

            if (phone.Trim().Length == 0)
            {
                if ((name.Trim().Length > 0) || (email.Trim().Length > 0))
                {
                    thisMessage.ShowMessage = true;
                }
            }

            return thisMessage;
        }

        /// <summary>
        /// The same email check as the primary rule; a blank secondary email passes here and falls
        /// under 50 19 16 if a name or phone is coded.
        /// </summary>
        public cMaintenanceMessage vDAD_SecondaryContactEmail_50_19_05(string email)
        {
            cMaintenanceMessage thisMessage = new cMaintenanceMessage("txtContactEMailS", "50 19 05", "If secondary contact email is not a valid email");
            if (CheckEmailFormatInvalid(email))
            {
                thisMessage.ShowMessage = true;
            }
            return thisMessage;
        }

        public cMaintenanceMessage vDAD_SecondaryContactEmail_50_19_16(string email, string phone, string name)
        {
            cMaintenanceMessage thisMessage = new cMaintenanceMessage("txtContactEMailS", "50 19 16", "If secondary contact name or secondary contact phone number is coded, secondary contact email must be coded");

            if (email.Trim().Length == 0)
            {
                if ((name.Trim().Length > 0) || (phone.Trim().Length > 0))
                {
                    thisMessage.ShowMessage = true;
                }
            }

            return thisMessage;
        }

        /// <summary>
        /// Fails on a blank value and on any coded value IsNumber rejects, so, unlike the phone
        /// rules, blank is an error within this same rule.
        /// </summary>
        public cMaintenanceMessage vDAD_BedSize_50_22_06(string bedSize)
        {
            cMaintenanceMessage thisMessage = new cMaintenanceMessage("txtBedSize", "50 22 06", "Bed size must be numeric and cannot be blank");

            if ((bedSize.Trim().Length == 0) || (bedSize.Trim().Length > 0 && !cCommonMethods.IsNumber(bedSize)))
            {
                thisMessage.ShowMessage = true;
            }

            return thisMessage;
        }

        /// <summary>
        /// The extension is optional: a blank one passes, and any coded value must satisfy
        /// IsNumber.
        /// </summary>
        public cMaintenanceMessage vDAD_PrimaryContactPhoneExtension_50_25_06(string extension)
        {
            cMaintenanceMessage thisMessage = new cMaintenanceMessage("txtContactExtP", "50 25 06", "If primary contact phone extension is coded it must be numeric");

            if (extension.Trim().Length > 0 && !cCommonMethods.IsNumber(extension))
            {
                thisMessage.ShowMessage = true;
            }

            return thisMessage;
        }

        public cMaintenanceMessage vDAD_SecondaryContactPhoneExt_50_26_06(string extension)
        {
            cMaintenanceMessage thisMessage = new cMaintenanceMessage("txtContactExtS", "50 26 06", "If secondary contact phone extension is coded it must be numeric");

            if (extension.Trim().Length > 0 && !cCommonMethods.IsNumber(extension))
            {
                thisMessage.ShowMessage = true;
            }

            return thisMessage;
        }

        /// <summary>
        /// Accepts an empty string, a single space or one digit from 0 to 6. The value is not
        /// trimmed, so "  ", " 3" and "7" are all flagged, and Length needs a non-null string.
        /// </summary>
        public cMaintenanceMessage vDAD_CHAPpeergroupn_50_27_05(string eCHAP)
        {
            cMaintenanceMessage thisMessage = new cMaintenanceMessage("cboEChapGroup", "50 27 05", "CHAP peer group must be 0 - 6 or blank");

            if (eCHAP.Length > 0 && eCHAP != " " && eCHAP != "0" && eCHAP != "1" && eCHAP != "2"
                && eCHAP != "3" && eCHAP != "4" && eCHAP != "5" && eCHAP != "6")
            {
                thisMessage.ShowMessage = true;
            }
            return thisMessage;
        }

        /// <summary>
        /// Fires when a day-surgery number is coded and the institution is not acute by the profile
        /// lookup. That includes a record ID that is not in the profile.
        /// </summary>
        public cMaintenanceMessage vDAD_SDSinstitutionNumber_50_28_03(int institution, string sds)
        {
            cMaintenanceMessage thisMessage = new cMaintenanceMessage("txtEChapInstNum", "50 28 03", "If institution type (CIHI controlled) is not acute (1), DAD day surgery institution number must be blank");

            if (!CheckInstitutionAcute(institution) && sds.Trim().Length > 0)
            {
                thisMessage.ShowMessage = true;
            }
            return thisMessage;
        }

        public cMaintenanceMessage vDAD_SDSinstitutionNumber_50_28_21(int institution, string sds, bool nacrsDS)
        {
            cMaintenanceMessage thisMessage = new cMaintenanceMessage("txtEChapInstNum", "50 28 21", "If institution type (CIHI controlled) is acute (1) and NACRS DS indicator is N, the DAD day surgery institution number must be a valid submitting institution number with an institution type of day surgery (A) or blank");
            return thisMessage;
        }

        /// <summary>
        /// Shows only when all three hold: the institution is acute by profile, the NACRS DS flag
        /// is set, and a day-surgery number is coded. 50 28 03 covers the non-acute side.
        /// </summary>
        public cMaintenanceMessage vDAD_SDSinstitutionNumber_50_28_22(int institution, string sds, bool nacrsDS)
        {
            cMaintenanceMessage thisMessage = new cMaintenanceMessage("txtEChapInstNum", "50 28 22", "If institution type (CIHI controlled) is acute (1) and NACRS DS indicator is Y, the DAD day surgery institution number must be blank");

            if (CheckInstitutionAcute(institution) & nacrsDS && sds.Trim().Length > 0)
            {
                thisMessage.ShowMessage = true;
            }
            return thisMessage;
        }

        /// <summary>
        /// The reverse link of 50 28 22: a set NACRS DS flag needs an acute institution, and a
        /// record ID missing from the profile counts as non-acute.
        /// </summary>
        public cMaintenanceMessage vDAD_NACRSDSIndicator_50_29_03(int institution, bool nacrsDS)
        {
            cMaintenanceMessage thisMessage = new cMaintenanceMessage("chkDSFlag", "50 29 03", "If NACRS DS indicator is Y, institution type must be acute");

            if (nacrsDS == true && !CheckInstitutionAcute(institution))
            {
                thisMessage.ShowMessage = true;
            }
            return thisMessage;
        }

        #endregion
    }
}
