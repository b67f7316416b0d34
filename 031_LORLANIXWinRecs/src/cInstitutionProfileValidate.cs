/*
 * Checks institution profile maintenance data and reports each rule as a cMaintenanceMessage
 * holding a screen control name, a rule code and the text to show. Validation reads values from
 * the shared MaintenanceElements collection by key and gathers the results of the common standard
 * rules into one cMaintenanceMessages. The vDAD_ and vNACRS_ methods each test one or a few fields
 * passed in as arguments, and act only when careType is exactly "DAD" or exactly "Acute". Some DAD
 * rules also look up institution records in LU_Institutions through CheckForAcute and
 * InstCareType. The standard methods at the end only pass their arguments on to
 * cMaintenanceStandardRules.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using System.Data;
using System.Text;
using System.Text.RegularExpressions;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Resoanse for validation of the institution  maintenance data 
    /// </summary>
    public class cInstitutionProfileValidate : IMaintenanceValidate
    {
        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="coreController"></param>
        /// <param name="maintenanceElements"></param>
        internal cInstitutionProfileValidate(ICoreController coreController, IMaintenanceElements maintenanceElements)
        {
            // The constructor is internal, so only code in the same assembly can create this
            // validator. The core controller reference is stored exactly as passed in.
            CoreController = coreController;
            // MaintenanceElements is read by key later. Validation reads it, and so do the rules
            // that call CheckForAcute with "ValidateCode". It must therefore be set and hold those
            // keys before any of them runs. Neither constructor argument is checked for null.
            MaintenanceElements = maintenanceElements;
        }

        #endregion

        #region Class Properties

        /// <summary>
        /// CoreController
        /// </summary>
        private ICoreController CoreController { get; set; }

        /// <summary>
        /// Reference to the Maintenance Elements
        /// </summary>
        private IMaintenanceElements MaintenanceElements { get; set; }

        #endregion

        #region Validation

        /// <summary>
        /// Return the error messages
        /// </summary>
        /// <returns></returns>
        public cMaintenanceMessages Validation()
        {
            // A new collection is built on every call, so results from earlier calls never carry
            // over. The Include calls below run in the order written and pass these keys:
            // ValidFrom and ValidTo for the date checks, UserCode as the institution/facility
            // number, ValidateCode as the validation code, FilterLink as the care type, and
            // UseMentalHealth. The before-valid-to check receives both dates so it can compare
            // them.
            cMaintenanceMessages oMaintenanceMessages = new cMaintenanceMessages();

            #region Valid Date Rules

            //
            //  Common validation - Valid From Date
            //
            oMaintenanceMessages.Include(cMaintenanceStandardRules.vCheckValidFromDate("mibValidFrom", MaintenanceElements["ValidFrom"]));
            //
            //  Common validation - Valid To Date
            //
            oMaintenanceMessages.Include(cMaintenanceStandardRules.vCheckValidToDate("mibValidTo", MaintenanceElements["ValidTo"]));

            //
            //  Common validation - Before valid to date
            //
            oMaintenanceMessages.Include(cMaintenanceStandardRules.vCheckBeforeValidToDate("mibValidFrom", MaintenanceElements["ValidFrom"], MaintenanceElements["ValidTo"]));

            #endregion

            //===

            #region Institution/Facility Number Rule

            //
            //  Common validation - Institution/Facility Number
            //
            oMaintenanceMessages.Include(cMaintenanceStandardRules.vInstitutionFacilityNumb("mibInstitutionFacilityNumb", MaintenanceElements["UserCode"]));

            #endregion

            //===

            #region Validation Code Rule

            //
            //  Common validation - Validation Code
            //
            oMaintenanceMessages.Include(cMaintenanceStandardRules.vValidationCode("mibValidationCode", MaintenanceElements["ValidateCode"]));

            #endregion

            //===

            #region Care Type Rule

            //
            //  Common validation - Care Type
            //
            oMaintenanceMessages.Include(cMaintenanceStandardRules.vCareType("mibCareType", MaintenanceElements["FilterLink"]));

            #endregion

            //===

            #region Use Mental Health Rule

            //
            //  Common validation - Use Mental Health
            //
            oMaintenanceMessages.Include(cMaintenanceStandardRules.vUseMentalHealth("mibUseMentalHealth", MaintenanceElements["UseMentalHealth"]));

            #endregion

            // Only the six standard rule results are gathered here. None of the vDAD_ or vNACRS_
            // methods in this class is run by Validation. Each of them returns its own single
            // message to whichever caller invokes it.
            return oMaintenanceMessages;
        }

        #region DAD Rules

        #region 01-13-05 Reporting facility province/territory

        /// <summary>
        /// Reporting facility province/territory code also know as 01-13-05 is validated against the validation rules
        /// </summary>
        /// <param name="careType"></param>
        /// <param name="reportingFacilityProvince"></param>
        /// <returns></returns>
        public cMaintenanceMessage vDAD_ReportingFacilityProvinceTerritory_01_13_05(string careType, string reportingFacilityProvince)
        {
            // The message is built before any test and returned whether or not the rule fails.
            // Only a failure sets ShowMessage to true, so callers must read ShowMessage rather
            // than check for null. The arguments are, in order, the control to mark, the rule
            // code, and the text to display.
            cMaintenanceMessage oMaintenanceMessage = new cMaintenanceMessage("mibReportingFacilityProvinceTerritory", "01 13 05", "Reporting institution province/territory must be NU, NT, YT, NL, PE, NS, NB, QC, ON, MB, SK, AB or BC");


            // The string == comparison is ordinal and case-sensitive, so "dad" or " DAD" skips the
            // rule and leaves the message unflagged.
            if (careType == "DAD")
            {
                // The value passes only if it exactly equals one of the thirteen two-letter codes
                // listed. Because none of the codes is empty, a blank value is flagged here,
                // whereas FIA02 skips blanks. Lower case such as "on" and padded values such as
                // "ON " are also flagged. A null value is unequal to every code, so it is flagged
                // instead of throwing.
                if (reportingFacilityProvince != "NU"
                    && reportingFacilityProvince != "NT"
                    && reportingFacilityProvince != "YT"
                    && reportingFacilityProvince != "NL"
                    && reportingFacilityProvince != "PE"
                    && reportingFacilityProvince != "NS"
                    && reportingFacilityProvince != "NB"
                    && reportingFacilityProvince != "QC"
                    && reportingFacilityProvince != "ON"
                    && reportingFacilityProvince != "MB"
                    && reportingFacilityProvince != "SK"
                    && reportingFacilityProvince != "AB"
                    && reportingFacilityProvince != "BC")
                {
                    oMaintenanceMessage.ShowMessage = true;                 
                }
            }
            // For a care type other than "DAD" the message comes back exactly as it was
            // constructed.
            return oMaintenanceMessage;
        }

        #endregion

        //========

        #region Province/institution 01-20-80

        /// <summary>
        ///  Province/institution should have a validate code of five digits.  
        /// </summary>
        /// <param name="careType"></param>
        /// <param name="reportingFacilityProvince"></param>
        /// <param name="reportingFacilityInstitution"></param>
        /// <returns></returns>
        public cMaintenanceMessage vDAD_Province_Inst(string careType, string reportingFacilityProvince, string reportingFacilityInstitution)
        {
            // The rule code is "vProvince_Inst" rather than a numbered code. Unlike most rules
            // here, non-DAD care types are handled by an early return instead of a nested if.
            cMaintenanceMessage oMaintenanceMessage = new cMaintenanceMessage("mibReportingFacilityProvinceTerritory", "vProvince_Inst",  "Facility province/territory code is incorrect for facility DAD institution number");

            if (careType != "DAD")
            {
                // Returning here means neither the "0" test nor the Trim call below runs. So for
                // other care types a null institution value never reaches Trim.
                return oMaintenanceMessage;
            }

            // The two branches below are mutually exclusive, so exactly one of them decides this
            // flag.
            bool blnShowMessage = false;

            // The value "0" is accepted only together with province "NL". For example, ("0", "NL")
            // passes and ("0", "ON") is flagged. The match is exact, so "00" goes on to the length
            // check and is flagged because it has two characters.
            if (reportingFacilityInstitution == "0")
            {
                //  Only occurs in Newfoundland
                blnShowMessage = (reportingFacilityProvince != "NL");
            }

            // The value is trimmed before its length is counted, so surrounding spaces do not
            // count. For example, " 1234 " trims to 4 characters and is flagged, and "12345"
            // passes. This check is skipped when the value is "0", so the result of the "0"
            // check above stands. reportingFacilityInstitution must not be null,
            // because Trim would throw.
            else if (reportingFacilityInstitution.Trim().Length != 5)
            {
                //  Misssing or invalid
                blnShowMessage = true;
            }

            // The message is changed only when a branch found a problem, so valid input leaves it
            // untouched.
            if (blnShowMessage)
            {
                oMaintenanceMessage.ShowMessage = true;
            }

            return oMaintenanceMessage;
        }

        #endregion

        #region Site streeet address 1 50-04-16

        /// <summary>
        ///  Site street address 1 should not be blank 
        /// </summary>
        /// <param name="careType"></param>
        /// <param name="siteStreetAddress1"></param>
        /// <returns></returns>
        public cMaintenanceMessage vDAD_SiteStreetAddress1_50_04_16(string careType, string siteStreetAddress1)
        {
            // The message text names a single field. An empty value fails this rule.
            cMaintenanceMessage oMaintenanceMessage = new cMaintenanceMessage("mibSiteStreetAddress1", "50 04 16", "Site street address 1 must not be blank");

            if (careType == "DAD")
            {
                // Blank here means length zero: a value of three spaces has length 3 and passes. A
                // null value throws on Length, so callers must pass empty strings for missing
                // fields.
                if (siteStreetAddress1.Length == 0)
                {
                    oMaintenanceMessage.ShowMessage = true;
                }
            }

            return oMaintenanceMessage;
        }

        #endregion

        #region Site city 50-06-16

        /// <summary>
        ///  Site city should not be blank 
        /// </summary>
        /// <param name="careType"></param>
        /// <param name="siteCity"></param>
        /// <returns></returns>
        public cMaintenanceMessage vDAD_SiteCity_50_06_16(string careType, string siteCity)
        {
            cMaintenanceMessage oMaintenanceMessage = new cMaintenanceMessage("mibSiteCity", "50 06 16", "Site city must not be blank");

            if (careType == "DAD")
            {
                // Only an empty value fails; any content, including spaces only, passes. As with
                // the other blank checks, null must not be passed when careType is "DAD".
                if (siteCity.Length == 0 )
                {
                    oMaintenanceMessage.ShowMessage = true;
                }
            }

            return oMaintenanceMessage;
        }

        #endregion

        #region Site province 50-07-05

        /// <summary>
        ///  Site province 50-07-05 should be have a valid province indicator 
        /// </summary>
        /// <param name="careType"></param>
        /// <param name="siteProvince"></param>
        /// <returns></returns>
        public cMaintenanceMessage vDAD_SiteProvince_50_07_05(string careType, string siteProvince)
        {
            // Same province list and matching as rule 01 13 05, applied to the site province.
            cMaintenanceMessage oMaintenanceMessage = new cMaintenanceMessage("mibSiteProvince", "50 07 05", "Site province must be NU, NT, YT, NL, PE, NS, NB, QC, ON, MB, SK, AB or BC");

            if (careType == "DAD")
            {
                // Exact ordinal matching against the thirteen codes, so a blank site province
                // fails both this rule and 50 07 16. "Qc" fails here because of case.
                if (siteProvince != "NU"
                    && siteProvince != "NT"
                    && siteProvince != "YT"
                    && siteProvince != "NL"
                    && siteProvince != "PE"
                    && siteProvince != "NS"
                    && siteProvince != "NB"
                    && siteProvince != "QC"
                    && siteProvince != "ON"
                    && siteProvince != "MB"
                    && siteProvince != "SK"
                    && siteProvince != "AB"
                    && siteProvince != "BC")
                {
                    oMaintenanceMessage.ShowMessage = true;                    
                }
            }

            return oMaintenanceMessage;
        }

        #endregion

        #region Site province 50-07-16

        /// <summary>
        ///  Site province 50-07-16 should not be blank
        /// </summary>
        /// <param name="careType"></param>
        /// <param name="siteProvince"></param>
        /// <returns></returns>
        public cMaintenanceMessage vDAD_SiteProvince_50_70_16(string careType, string siteProvince)
        {
            // The rule code in the message is "50 07 16"; the method name spells the numbers
            // differently, so callers looking for a rule should search by the message code.
            cMaintenanceMessage oMaintenanceMessage = new cMaintenanceMessage("mibSiteProvince", "50 07 16", "Site province must not be blank");

            if (careType == "DAD")
            {
                // Only the empty string fails. Any non-empty value, even one that 50 07 05
                // rejects, passes this rule.
                if (siteProvince.Length == 0)
                {
                    oMaintenanceMessage.ShowMessage = true;
                }
            }

            return oMaintenanceMessage;
        }

        #endregion

        #region Site postal code 50-08-05

        /// <summary>
        ///  Site postal code 50-08-05 should be in the format ANANAN when coded
        /// </summary>
        /// <param name="careType"></param>
        /// <param name="sitePostalCode"></param>
        /// <returns></returns>
        public cMaintenanceMessage vDAD_SitePostalCode_50_08_05(string careType, string sitePostalCode)
        {
            cMaintenanceMessage oMaintenanceMessage = new cMaintenanceMessage("mibSitePostalCode", "50 08 05", "Site postal code must be in the format ANANAN");

            // The pattern requires letter, digit, letter, digit, letter, digit in the first six
            // positions. IgnoreCase lets "k1a0b1" match. It is anchored only at the start, so
            // characters after the sixth are not examined: "K1A0B1X" matches. "K1A 0B1" does not
            // match, because the space is in a position that needs a digit.
            Regex SitePostalExpression = new Regex("^[ABCDEFGHIJKLMNOPQRSTUVWXYZ][0-9][ABCDEFGHIJKLMNOPQRSTUVWXYZ][0-9][ABCDEFGHIJKLMNOPQRSTUVWXYZ][0-9]", RegexOptions.IgnoreCase | RegexOptions.Compiled);

            if (careType == "DAD")
            {
                // An empty value skips the pattern, so a blank code is reported only by 50 08 16.
                // This rule judges only values that have content.
                if (sitePostalCode.Length > 0
                    && !SitePostalExpression.IsMatch(sitePostalCode))
                {
                    oMaintenanceMessage.ShowMessage = true;
                }
            }

            return oMaintenanceMessage;
        }

        #endregion

        #region Site postal code 50-08-11

        /// <summary>
        ///  Site postal code 50-08-11 should not begin wit D,F, I, O, Q, U , W or Z
        /// </summary>
        /// <param name="careType"></param>
        /// <param name="sitePostalCode"></param>
        /// <returns></returns>
        public cMaintenanceMessage vDAD_SitePostalCode_50_08_11(string careType, string sitePostalCode)
        {
            // The text lists eight letters that may not start the site postal code. The test below
            // is independent of the format rule 50 08 05.
            cMaintenanceMessage oMaintenanceMessage = new cMaintenanceMessage("mibSitePostalCode", "50 08 11", "Site postal code cannot have a first digit of D,F, I, O, Q, U, W or Z");

            Regex SitePostalCodeFirstDigit = new Regex("^[ABCEGHJKLMNPRSTVXY][0-9][ABCDEFGHIJKLMNOPQRSTUVWXYZ][0-9][ABCDEFGHIJKLMNOPQRSTUVWXYZ][0-9]", RegexOptions.IgnoreCase | RegexOptions.Compiled);

            if (careType == "DAD")
            {
                // The value from cCommonMethods.Left(sitePostalCode, 1) is compared exactly, with
                // case, against the eight upper-case letters listed. The rule flags only an exact
                // match with one of them and does not look at the rest of the code.
                if (cCommonMethods.Left(sitePostalCode, 1) == "D"
                    || cCommonMethods.Left(sitePostalCode, 1) == "F"
                    || cCommonMethods.Left(sitePostalCode, 1) == "I"
                    ||cCommonMethods.Left(sitePostalCode, 1) == "O" 
                    || cCommonMethods.Left(sitePostalCode, 1) == "Q" 
                    || cCommonMethods.Left(sitePostalCode, 1) == "U" 
                    || cCommonMethods.Left(sitePostalCode, 1) == "W"
                    || cCommonMethods.Left(sitePostalCode, 1) == "Z")

                {
                    oMaintenanceMessage.ShowMessage = true;
                }
            }

            return oMaintenanceMessage;
        }

        #endregion

        #region Site postal code 50-08-16

        /// <summary>
        ///  Site plostal code 50-08-16 should not be blank
        /// </summary>
        /// <param name="careType"></param>
        /// <param name="sitePostalCode"></param>
        /// <returns></returns>
        public cMaintenanceMessage vDAD_SitePostalCode_50_08_16(string careType, string sitePostalCode)
        {
            // Only the empty site postal code fails here. The format and first-letter rules both
            // pass an empty value through to this one.
            cMaintenanceMessage oMaintenanceMessage = new cMaintenanceMessage("mibSitePostalCode", "50 08 16", "Site postal code must not be blank");

            if (careType == "DAD")
            {
                // A length test only: a code of spaces passes this rule and is then judged by 50
                // 08 05, where a leading space fails the pattern.
                if (sitePostalCode.Length == 0)
                {
                    oMaintenanceMessage.ShowMessage = true;
                }
            }

            return oMaintenanceMessage;
        }

        #endregion

        #region Mailing streeet address 1 50-09-16

        /// <summary>
        ///  Mailing street address 1 should not be blank 
        /// </summary>
        /// <param name="careType"></param>
        /// <param name="mailingStreetAddress1"></param>
        /// <returns></returns>
        public cMaintenanceMessage vDAD_MailingStreetAddress1_50_09_16(string careType, string mailingStreetAddress1)
        {
            // The message text concerns the mailing address. The control name and rule code are
            // the ones given here.
            cMaintenanceMessage oMaintenanceMessage = new cMaintenanceMessage("mibSiteStreetAddress1", "50 09 16", "Mailing street address 1 must not be blank");

            if (careType == "DAD")
            {
                // An empty mailing street address fails. Null would throw on Length when careType
                // is "DAD".
                if (mailingStreetAddress1.Length == 0)
                {
                    oMaintenanceMessage.ShowMessage = true;
                }
            }

            return oMaintenanceMessage;
        }

        #endregion

        #region Mailing city 50-11-16

        /// <summary>
        ///  Mailing city should not be blank 
        /// </summary>
        /// <param name="careType"></param>
        /// <param name="mailingCity"></param>
        /// <returns></returns>
        public cMaintenanceMessage vDAD_MalingCity_50_11_16(string careType, string mailingCity)
        {
            // The rule concerns the mailing city; the method name is spelled "Maling" and must be
            // called by that name.
            cMaintenanceMessage oMaintenanceMessage = new cMaintenanceMessage("mibMailingCity", "50 11 16", "Mailing city must not be blank");

            if (careType == "DAD")
            {
                // Blank means zero length; whitespace-only cities pass.
                if (mailingCity.Length == 0)
                {
                    oMaintenanceMessage.ShowMessage = true;
                }
            }

            return oMaintenanceMessage;
        }

        #endregion

        #region Mailing province 50-12-05

        /// <summary>
        ///  Mailing province 50-12-05 should be have a valid province indicator 
        /// </summary>
        /// <param name="careType"></param>
        /// <param name="mailingProvince"></param>
        /// <returns></returns>
        public cMaintenanceMessage vDAD_MailingProvince_50_12_05(string careType, string mailingProvince)
        {
            // The mailing province uses the same thirteen-code list as the site and reporting
            // provinces.
            cMaintenanceMessage oMaintenanceMessage = new cMaintenanceMessage("mibMailingProvince", "50 12 05", "Mailing province must be NU, NT, YT, NL, PE, NS, NB, QC, ON, MB, SK, AB or BC");

            if (careType == "DAD")
            {
                // Exact ordinal matching against the list, so a blank mailing province is reported
                // both here and by 50 12 16.
                if (mailingProvince != "NU"
                    && mailingProvince != "NT"
                    && mailingProvince != "YT"
                    && mailingProvince != "NL"
                    && mailingProvince != "PE"
                    && mailingProvince != "NS"
                    && mailingProvince != "NB"
                    && mailingProvince != "QC"
                    && mailingProvince != "ON"
                    && mailingProvince != "MB"
                    && mailingProvince != "SK"
                    && mailingProvince != "AB"
                    && mailingProvince != "BC")
                {
                    oMaintenanceMessage.ShowMessage = true;
                }
            }

            return oMaintenanceMessage;
        }

        #endregion

        #region Malling province 50-12-16

        /// <summary>
        ///  Mailing province 50-12-16 should not be blank
        /// </summary>
        /// <param name="careType"></param>
        /// <param name="mailingProvince"></param>
        /// <returns></returns>
        public cMaintenanceMessage vDAD_MailingProvince_50_12_16(string careType, string mailingProvince)
        {
            // The region title spells "Malling"; the rule code in the message is "50 12 16".
            cMaintenanceMessage oMaintenanceMessage = new cMaintenanceMessage("mibMailingProvince", "50 12 16", "Mailing province must not be blank");

            if (careType == "DAD")
            {
                // Fails only on the empty string; any content passes this rule.
                if (mailingProvince.Length == 0)
                {
                    oMaintenanceMessage.ShowMessage = true;
                }
            }

            return oMaintenanceMessage;
        }

        #endregion

        #region Mailing postal code 50-13-05

        /// <summary>
        ///  Mailing postal code 50-13-05 should be in the format ANANAN when coded
        /// </summary>
        /// <param name="careType"></param>
        /// <param name="mailingPostalCode"></param>
        /// <returns></returns>
        public cMaintenanceMessage vDAD_MailingPostalCode_50_13_05(string careType, string mailingPostalCode)
        {
            // The variable name matches the site rule, but this instance checks the mailing postal
            // code.
            cMaintenanceMessage oMaintenanceMessage = new cMaintenanceMessage("mibMailingPostalCode", "50 13 05", "Mailing postal code must be in the format ANANAN");

            // Same letter-digit alternation as the site pattern, anchored only at the start and
            // case-insensitive. For example, "h0h0h0" matches and "12A3B4" does not.
            Regex SitePostalExpression = new Regex("^[ABCDEFGHIJKLMNOPQRSTUVWXYZ][0-9][ABCDEFGHIJKLMNOPQRSTUVWXYZ][0-9][ABCDEFGHIJKLMNOPQRSTUVWXYZ][0-9]", RegexOptions.IgnoreCase | RegexOptions.Compiled);

            if (careType == "DAD")
            {
                // Blank values skip the pattern, so an empty mailing postal code is left to 50 13
                // 16.
                if (mailingPostalCode.Length > 0
                    && !SitePostalExpression.IsMatch(mailingPostalCode))
                {
                    oMaintenanceMessage.ShowMessage = true;
                }
            }

            return oMaintenanceMessage;
        }

        #endregion

        #region Mailing postal code 50-13-11

        /// <summary>
        ///  Mailing postal code 50-13-11 should not begin wit D,F, I, O, Q, U , W or Z
        /// </summary>
        /// <param name="careType"></param>
        /// <param name="mailingPostalCode"></param>
        /// <returns></returns>
        public cMaintenanceMessage vDAD_MailingPostalCode_50_13_11(string careType, string mailingPostalCode)
        {
            // The mailing counterpart of 50 08 11, checking the same eight starting letters.
            cMaintenanceMessage oMaintenanceMessage = new cMaintenanceMessage("mibMailingPostalCode", "50 13 11", "Mailing postal code cannot have a first digit of D,F, I, O, Q, U, W or Z");

            Regex SitePostalCodeFirstDigit = new Regex("^[ABCEGHJKLMNPRSTVXY][0-9][ABCDEFGHIJKLMNOPQRSTUVWXYZ][0-9][ABCDEFGHIJKLMNOPQRSTUVWXYZ][0-9]", RegexOptions.IgnoreCase | RegexOptions.Compiled);

            if (careType == "DAD")
            {
                // The value Left returns for one character is compared, case-sensitively, with
                // each of the eight upper-case letters. Any other first character passes this
                // rule, whatever follows it.
                if (cCommonMethods.Left(mailingPostalCode, 1) == "D"
                    || cCommonMethods.Left(mailingPostalCode, 1) == "F"
                    || cCommonMethods.Left(mailingPostalCode, 1) == "I"
                    ||cCommonMethods.Left(mailingPostalCode, 1) == "O" 
                    || cCommonMethods.Left(mailingPostalCode, 1) == "Q" 
                    || cCommonMethods.Left(mailingPostalCode, 1) == "U" 
                    || cCommonMethods.Left(mailingPostalCode, 1) == "W"
                    || cCommonMethods.Left(mailingPostalCode, 1) == "Z")

                {
                    oMaintenanceMessage.ShowMessage = true;
                }
            }

            return oMaintenanceMessage;
        }

        #endregion

        #region Mailing postal code 50-13-16

        /// <summary>
        ///  Mailing plostal code 50-13-16 should not be blank
        /// </summary>
        /// <param name="careType"></param>
        /// <param name="mailingPostalCode"></param>
        /// <returns></returns>
        public cMaintenanceMessage vDAD_MailingPostalCode_50_13_16(string careType, string mailingPostalCode)
        {
            // Only this rule reports a blank mailing postal code; 50 13 05 and 50 13 11 both pass
            // an empty value.
            cMaintenanceMessage oMaintenanceMessage = new cMaintenanceMessage("mibMailingPostalCode", "50 13 16", "Mailing postal code must not be blank");

            if (careType == "DAD")
            {
                // Length zero fails; a value made only of spaces passes here.
                if (mailingPostalCode.Length == 0)
                {
                    oMaintenanceMessage.ShowMessage = true;
                }
            }

            return oMaintenanceMessage;
        }

        #endregion

        #region Primary contact name 50-14-16

        /// <summary>
        ///  Primary contact name 50-14-16 should not be blank
        /// </summary>
        /// <param name="careType"></param>
        /// <param name="primaryContactName"></param>
        /// <returns></returns>
        public cMaintenanceMessage vDAD_PrimaryContactName_50_14_16(string careType, string primaryContactName)
        {
            // The primary contact name has only this blank check among the DAD rules in this
            // class.
            cMaintenanceMessage oMaintenanceMessage = new cMaintenanceMessage("mibPrimaryContactName", "50 14 16", "Primary contact name must not be blank");

            if (careType == "DAD")
            {
                // Blank means length zero. Null would throw when careType is "DAD".
                if (primaryContactName.Length == 0)
                {
                    oMaintenanceMessage.ShowMessage = true;
                }
            }

            return oMaintenanceMessage;
        }

        #endregion

        #region Primary contact phone number 50-15-06

        /// <summary>
        ///  Primary contact phone number 50-15-06 should contact 10 numerics
        ///  
        /// </summary>
        /// <param name="careType"></param>
        /// <param name="primaryContactPhoneNumber"></param>
        /// <returns></returns>
        public cMaintenanceMessage vDAD_PrimaryContactPhoneNumber_50_15_06(string careType, string primaryContactPhoneNumber)
        {
            // The rule code is "50 15 06", and the text demands exactly ten numerics.
            cMaintenanceMessage oMaintenanceMessage = new cMaintenanceMessage("mibPrimaryContactPhoneNumber", "50 15 06", "Primary contact phone number must be 10 numerics");

            if (careType == "DAD")
            {
                // An empty number is skipped here and reported by 50 15 16 instead.
                if (primaryContactPhoneNumber.Length != 0)
                {
                    // Both the length of exactly 10 and a cCommonMethods.IsNumber result of true
                    // are required. For example, "0123456789" passes. "012-345-6789" fails on
                    // length, since it has 12 characters, and "012345678" fails with 9.
                    if (primaryContactPhoneNumber.Length != 10 || cCommonMethods.IsNumber(primaryContactPhoneNumber) == false)
                    {
                        oMaintenanceMessage.ShowMessage = true;
                    }
                }
            }

            return oMaintenanceMessage;
        }

        #endregion

        #region Primary contact phone number 50-15-16

        /// <summary>
        ///  Primary contact phone number 50-15-16 should not be blank
        /// </summary>
        /// <param name="careType"></param>
        /// <param name="primaryContactPhoneNumber"></param>
        /// <returns></returns>
        public cMaintenanceMessage vDAD_PrimaryContactPhoneNumber_50_15_16(string careType, string primaryContactPhoneNumber)
        {
            // Pairs with 50 15 06: an empty primary phone fails only this rule, and a non-empty
            // malformed one fails only that one.
            cMaintenanceMessage oMaintenanceMessage = new cMaintenanceMessage("mibPrimaryContactPhoneNumber", "50 15 16", "Primary contact phone number must not be blank");

            if (careType == "DAD")
            {
                // Length zero fails; a single space passes here but fails the ten-numerics rule.
                if (primaryContactPhoneNumber.Length == 0)
                {
                    oMaintenanceMessage.ShowMessage = true;
                }
            }

            return oMaintenanceMessage;
        }

        #endregion

        #region Primary contact email 50-16-05

        /// <summary>
        /// Primary contact email must be a valid email
        /// </summary>
        /// <param name="careType"></param>
        /// <param name="primaryContactEmailAddress"></param>
        /// <returns></returns>
        public cMaintenanceMessage vDAD_PrimaryContactEmail_50_16_05(string careType, string primaryContactEmailAddress)
        {
            // The text is split across two lines only for layout; it is one message string.
            cMaintenanceMessage oMaintenanceMessage = new cMaintenanceMessage("mibPrimaryContactEmailAddress", "50 16 05", 
                "Primary contact email address is not a valid email");

            Regex emailRegex = new Regex(@"^[\w!#$%&'*+\-/=?\^_`{|}~]+(\.[\w!#$%&'*+\-/=?\^_`{|}~]+)*" +
                  "@((([\\-\\w]+\\.)+[a-zA-Z]{2,4})|(([0-9]{1,3}\\.){3}[0-9]{1,3}))\\z",
                  RegexOptions.IgnoreCase | RegexOptions.Compiled);

            if (careType == "DAD")
            {
                // Empty addresses skip the pattern, so the primary email is optional as far as
                // these DAD rules go.
                if (primaryContactEmailAddress.Length > 0
                    && !emailRegex.IsMatch(primaryContactEmailAddress))
                {
                    oMaintenanceMessage.ShowMessage = true;
                }
            }

            return oMaintenanceMessage;
        }

        #endregion

        #region Secondary contact name 50-17-16

        /// <summary>
        ///  Secondary contact name 50-17-16 must be coded if the secondary contact phone number or email is coded
        ///  
        /// </summary>
        /// <param name="careType"></param>
        /// <param name="secondaryContactName"></param>
        /// <param name="secondaryContactPhoneNumber"></param>
        /// <param name="secondaryContactEmailAddress"></param>
        /// <returns></returns>
        public cMaintenanceMessage vDAD_SecondaryContactName_50_17_16(string careType, string secondaryContactName, string secondaryContactPhoneNumber, 
                                                                                                                    string secondaryContactEmailAddress)
        {
            // One of three rules that together tie the secondary name, phone and email. This one
            // reports a missing name.
            cMaintenanceMessage oMaintenanceMessage = new cMaintenanceMessage("mibSecondaryContactName", "50 17 16", "If secondary contact phone number or secondary contact email is coded, secondary contact name must be coded");

            if (careType == "DAD")
            {
                if (secondaryContactName.Length == 0)
                {
                    // Flags only when the name is empty and the phone or email has content. For
                    // example, a blank name with phone "0123456789" is flagged, and all three
                    // blank passes. The three secondary rules together accept only all blank or
                    // all coded: a name alone fails 50 18 16 and 50 19 16.
                    if (secondaryContactPhoneNumber.Length > 0 || secondaryContactEmailAddress.Length > 0)
                    {
                        oMaintenanceMessage.ShowMessage = true;
                    }
                }
            }

            return oMaintenanceMessage;
        }

        #endregion

        #region Secondary contact phone 50-18-06

        /// <summary>
        ///  Secondary contact phone 50-18-06 should be 10 numerics if it is coded
        ///  
        /// </summary>
        /// <param name="careType"></param>
        /// <param name="secondaryContactPhoneNumber"></param>
        /// <returns></returns>
        public cMaintenanceMessage vDAD_SecondaryContactPhone_50_18_06(string careType, string secondaryContactPhoneNumber)
        {
            // The secondary phone is validated only when it is present; its presence is governed
            // by 50 18 16.
            cMaintenanceMessage oMaintenanceMessage = new cMaintenanceMessage("mibSecondaryContactPhoneNumber", "50 18 06", "If secondary contact phone number is coded it must be 10 numerics");

            if (careType == "DAD")
            {
                // A blank secondary phone skips the format test entirely.
                if (secondaryContactPhoneNumber.Length > 0)
                {
                    // Same test as the primary phone rule: exactly 10 characters and numeric by
                    // cCommonMethods.IsNumber. "01234 56789" fails on length (11).
                    if (secondaryContactPhoneNumber.Length != 10
                        || cCommonMethods.IsNumber(secondaryContactPhoneNumber) == false)
                    {
                        oMaintenanceMessage.ShowMessage = true;
                    }
                }
            }

            return oMaintenanceMessage;
        }

        #endregion

        #region Secondary contact phone 50-18-16

        /// <summary>
        ///  Secondary contact phone 50-18-16 must be coded if the secondary contact name or email is coded
        ///  
        /// </summary>
        /// <param name="careType"></param>
        /// <param name="secondaryContactPhoneNumber"></param>
        /// <param name="secondaryContactName"></param>
        /// <param name="secondaryContactEmailAddress"></param>
        /// <returns></returns>
        public cMaintenanceMessage vDAD_SecondaryContactPhone_50_18_16(string careType, string secondaryContactPhoneNumber, string secondaryContactName, string secondaryContactEmailAddress)
        {
            // Reports a missing secondary phone when the other secondary fields have content.
            cMaintenanceMessage oMaintenanceMessage = new cMaintenanceMessage("mibSecondaryContactPhoneNumber", "50 18 16", "If secondary contact name or secondary contact email is coded, secondary contact phone number must be coded");

            if (careType == "DAD")
            {
                if (secondaryContactPhoneNumber.Length == 0)
                {
                    // Both names and emails are measured with Length, so all three secondary
                    // values must be non-null when careType is "DAD".
                    if (secondaryContactName.Length > 0 || secondaryContactEmailAddress.Length > 0)
                    {
                        oMaintenanceMessage.ShowMessage = true;
                    }
                }
            }

            return oMaintenanceMessage;
        }

        #endregion

        #region Secondary contact email 50-19-05

        /// <summary>
        ///  Secondary contact email 50-19-05  must be a valid email address
        /// </summary>
        /// <param name="careType"></param>
        /// <param name="secondaryContactEmailAddress"></param>
        /// <returns></returns>
        public cMaintenanceMessage vDAD_SecondaryContactEmail_50_19_05(string careType, string secondaryContactEmailAddress)
        {
            // The message text reads as a fragment beginning with "If"; it is shown as written.
            cMaintenanceMessage oMaintenanceMessage = new cMaintenanceMessage("mibSecondaryContactEmailAddress", "50 19 05", "If secondary contact email is not a valid email");

            // The same address pattern as the primary contact rule. The parentheses around the
            // second string only group the concatenation and do not change the pattern.
            Regex emailRegex = new Regex(@"^[\w!#$%&'*+\-/=?\^_`{|}~]+(\.[\w!#$%&'*+\-/=?\^_`{|}~]+)*" +
                                         ("@((([\\-\\w]+\\.)+[a-zA-Z]{2,4})|(([0-9]{1,3}\\.){3}[0-9]{1,3}))\\z"),
                                            RegexOptions.IgnoreCase | RegexOptions.Compiled);

            if (careType == "DAD")
            {
                if (secondaryContactEmailAddress.Length != 0 && !emailRegex.IsMatch(secondaryContactEmailAddress))
                {
                    oMaintenanceMessage.ShowMessage = true;
                }
            }

            return oMaintenanceMessage;
        }

        #endregion

        //========

        #region Secondary contact email 50-19-16

        /// <summary>
        ///  Secondary contact email 50-19-16 must be coded if the secondary contact name or phone number is coded
        /// </summary>
        /// <param name="careType"></param>
        /// <param name="secondaryContactEmailAddress"></param>
        /// <param name="secondaryContactPhoneNumber"></param>
        /// <param name="secondaryContactName"></param>
        /// <returns></returns>
        public cMaintenanceMessage vDAD_SecondaryContactEmail_50_19_16(string careType, string secondaryContactEmailAddress, string secondaryContactPhoneNumber, string secondaryContactName)
        {
            // Reports a missing secondary email when the name or phone is coded, completing the
            // all-or-none trio with 50 17 16 and 50 18 16.
            cMaintenanceMessage oMaintenanceMessage = new cMaintenanceMessage("mibSecondaryContactEmailAddress", "50 19 16", "If secondary contact name or secondary contact phone number is coded, secondary contact email must be coded");

            if (careType == "DAD")
            {
                if (secondaryContactEmailAddress.Length == 0)
                {
                    // For example, a name and phone with no email are flagged here, while the same
                    // input passes 50 17 16 and 50 18 16.
                    if (secondaryContactName.Length > 0 || secondaryContactPhoneNumber.Length > 0)
                    {
                        oMaintenanceMessage.ShowMessage = true;
                    }
                }
            }

            return oMaintenanceMessage;
        }

        #endregion

        #region Bed size 50-22-06

        /// <summary>
        ///  Bed size 50-22-06 must be numeric and cannot be blank 
        /// </summary>
        /// <param name="careType"></param>
        /// <param name="bedSize"></param>
        /// <returns></returns>
        public cMaintenanceMessage vDAD_BedSize_50_22_06(string careType, string bedSize)
        {
            // Unlike the phone and extension rules, one rule here covers both blank and
            // non-numeric bed size.
            cMaintenanceMessage oMaintenanceMessage = new cMaintenanceMessage("mibBedSize", "50 22 06", "Bed size must be numeric and cannot be blank");

            if (careType == "DAD")
            {
                // A blank value is flagged by the first clause. For a non-empty value, the
                // cCommonMethods.IsNumber result alone decides, since Length > 0 is then already
                // true. So "" and "12a" are flagged.
                if (bedSize.Length == 0 || (bedSize.Length > 0 && cCommonMethods.IsNumber(bedSize) == false))
                {
                    oMaintenanceMessage.ShowMessage = true;
                }
            }

            return oMaintenanceMessage;
        }

        #endregion

        #region Primary contact phone extension 50-25-06

        /// <summary>
        ///  Primary contact phone extension 50-25-06 should be numeric if it is coded
        /// </summary>
        /// <param name="careType"></param>
        /// <param name="primaryContactExt"></param>
        /// <returns></returns>
        public cMaintenanceMessage vDAD_PrimaryContactPhoneExtension_50_25_06(string careType, string primaryContactExt)
        {
            // The extension is optional; only a coded value is checked.
            cMaintenanceMessage oMaintenanceMessage = new cMaintenanceMessage("mibPrimaryContactExt", "50 25 06", "If primary contact phone extension is coded it must be numeric");

            if (careType == "DAD")
            {
                // Empty passes. Otherwise the value must satisfy cCommonMethods.IsNumber, with no
                // length limit applied here.
                if (primaryContactExt.Length > 0 && cCommonMethods.IsNumber(primaryContactExt) == false)
                {
                    oMaintenanceMessage.ShowMessage = true;
                }
            }

            return oMaintenanceMessage;
        }

        #endregion

        #region Secondary contact phone extension 50-26-06

        /// <summary>
        ///  Secondary contact phone extension 50-26-06 should be numeric if it is coded
        /// </summary>
        /// <param name="careType"></param>
        /// <param name="secondaryContactPhoneExt"></param>
        /// <returns></returns>
        public cMaintenanceMessage vDAD_SecondaryContactPhoneExt_50_26_06(string careType, string secondaryContactPhoneExt)
        {
            // The secondary counterpart of 50 25 06, with the same optional-numeric rule.
            cMaintenanceMessage oMaintenanceMessage = new cMaintenanceMessage("mibSecondaryContactPhoneExt", "50 26 06", "If secondary contact phone extension is coded it must be numeric");

            if (careType == "DAD")
            {
                // Empty passes; a non-empty extension that cCommonMethods.IsNumber rejects is
                // flagged.
                if (secondaryContactPhoneExt.Length > 0 && cCommonMethods.IsNumber(secondaryContactPhoneExt) == false)
                {
                    oMaintenanceMessage.ShowMessage = true;
                }
            }

            return oMaintenanceMessage;
        }

        #endregion

        #region CHAP peer gorup 50-27-05

        /// <summary>
        ///  CHAP peer group 50-27-05 should be 0 -6
        /// </summary>
        /// <param name="careType"></param>
        /// <param name="eCHAPPeerGroup"></param>
        /// <returns></returns>
        public cMaintenanceMessage vDAD_CHAPpeergroupn_50_27_05(string careType, string eCHAPPeerGroup)
        {
            // The text allows 0 to 6 or blank; blank covers both the empty string and a single
            // space.
            cMaintenanceMessage oMaintenanceMessage = new cMaintenanceMessage("mibeCHAPPeerGroup", "50 27 05", "CHAP peer group must be 0 - 6 or blank");

            if (careType == "DAD")
            {
                // Passes for "", " ", or exactly one of "0" to "6". For example, "7", "06" and a
                // two-space value are each flagged, because only exact matches count.
                if (eCHAPPeerGroup.Length > 0 && eCHAPPeerGroup != " " 
                                                    && eCHAPPeerGroup != "0"
                                                    && eCHAPPeerGroup != "1"
                                                    && eCHAPPeerGroup != "2"
                                                    && eCHAPPeerGroup != "3"
                                                    && eCHAPPeerGroup != "4"
                                                    && eCHAPPeerGroup != "5"
                                                    && eCHAPPeerGroup != "6")
                {
                    oMaintenanceMessage.ShowMessage = true;
                }
            }

            return oMaintenanceMessage;
        }

        #endregion

        #region SDS institution number 50-28-03

        /// <summary>
        ///  SDS institution number 50-28-03 should be blank if the institution is not acute
        /// </summary>
        /// <param name="careType"></param>
        /// <param name="sdsInstitutionNumber"></param>
        /// <returns></returns>
        public cMaintenanceMessage vDAD_SDSinstitutionNumber_50_28_03(string careType, string sdsInstitutionNumber)
        {
            // Reads the institution type from the database rather than from an argument. The
            // institution is identified by MaintenanceElements["ValidateCode"].
            cMaintenanceMessage oMaintenanceMessage = new cMaintenanceMessage("mibSDSinstitutionNumber", "50 28 03", "If institution type (CIHI controlled) is not acute (1), DAD day surgery institution number must be blank");

            if (careType == "DAD")
            {
                // CheckForAcute returns the stored type as text. Anything other than "1" counts as
                // not acute here. That includes "" when ValidateCode is blank or has no row, and
                // "0" when the stored type is null. The lookup runs only for the "DAD" care type.
                if (CheckForAcute(MaintenanceElements["ValidateCode"]) != "1")
                {
                    // A non-acute institution must leave the SDS number empty. For example, type
                    // "2" with SDS number "12345" is flagged, and type "2" with "" passes.
                    if (sdsInstitutionNumber.Length > 0)
                    {
                        oMaintenanceMessage.ShowMessage = true;
                    }
                }
            }
            return oMaintenanceMessage;
        }

        #endregion

        #region SDS institution number 50-28-21

        /// <summary>
        ///  SDS institution number 50-28-21 should be a day surgery institution or blank
        /// </summary>
        /// <param name="careType"></param>
        /// <param name="sdsInstitutionNumber"></param>
        /// <param name="nacrsDSIndicator"></param>
        /// <returns></returns>
        public cMaintenanceMessage vDAD_SDSinstitutionNumber_50_28_21(string careType, string sdsInstitutionNumber,
                                                                        string nacrsDSIndicator)
        {
            // Applies when the institution is acute and the indicator is "0". The SDS number, if
            // coded, must belong to an institution whose care type is "A".
            cMaintenanceMessage oMaintenanceMessage = new cMaintenanceMessage("mibSDSinstitutionNumber", "50 28 21", "If institution type (CIHI controlled) is acute (1) and NACRS DS indicator is N, the DAD day surgery institution number must be a valid submitting institution number with an institution type of day surgery (A) or blank");

            if (careType == "DAD")
            {
                // && runs CheckForAcute first, so the database is queried on every DAD call even
                // when the indicator is not "0". Values other than "0" and "1" satisfy neither
                // this rule nor 50 28 22.
                if (CheckForAcute(MaintenanceElements["ValidateCode"]) == "1"
                    && nacrsDSIndicator == "0")
                {
                    // InstCareType looks up the SDS number itself. A blank number returns ""
                    // without a query and then passes because of the Length test. A coded number
                    // with no matching row also returns "" and is flagged. So is a row whose care
                    // type is null, which yields "0", or any type other than "A".
                    if (InstCareType(sdsInstitutionNumber) != "A" && sdsInstitutionNumber.Length > 0)
                    {
                        oMaintenanceMessage.ShowMessage = true;
                    }
                }
            }

            return oMaintenanceMessage;
        }

        #endregion

        #region SDS institution number 50-28-22

        /// <summary>
        ///  SDS institution number 50-28-22 should be blank if the NACRS DS indicator is Y
        /// </summary>
        /// <param name="careType"></param>
        /// <param name="sdsInstitutionNumber"></param>
        /// <param name="nacrsDSIndicator"></param>
        /// <returns></returns>
        public cMaintenanceMessage vDAD_SDSinstitutionNumber_50_28_22(string careType, string sdsInstitutionNumber,
                                                                        string nacrsDSIndicator)
        {
            // The counterpart of 50 28 21 for indicator "1": an acute institution must then leave
            // the SDS number empty.
            cMaintenanceMessage oMaintenanceMessage = new cMaintenanceMessage("mibSDSinstitutionNumber", "50 28 22", "If institution type (CIHI controlled) is acute (1) and NACRS DS indicator is Y, the DAD day surgery institution number must be blank");

            if (careType == "DAD")
            {
                // As in 50 28 21, the acute lookup runs before the indicator is compared, so every
                // DAD call queries the database.
                if (CheckForAcute(MaintenanceElements["ValidateCode"]) == "1"
                    && nacrsDSIndicator == "1")
                {                   
                    // Any content, even a single space, counts as coded and is flagged.
                    if ( sdsInstitutionNumber.Length > 0)
                    {
                        oMaintenanceMessage.ShowMessage = true;
                    }
                }
            }

            return oMaintenanceMessage;
        }

        #endregion

        #region NACRS DS indiactor 50-29-03

        /// <summary>
        ///  NACRS DS indiactor 50-29-03 may only be Y if institution type is acute
        /// </summary>
        /// <param name="careType"></param>
        /// <param name="nacrsDSIndicator"></param>
        /// <returns></returns>
        public cMaintenanceMessage vDAD_NACRSDSIndicator_50_29_03(string careType, string nacrsDSIndicator)
        {
            // Ties the indicator to the institution type: indicator "1" requires an acute
            // institution.
            cMaintenanceMessage oMaintenanceMessage = new cMaintenanceMessage("mibNACRSDSIndicator", "50 29 03", "If NACRS DS indicator is Y, institution type must be acute");

            if (careType == "DAD")
            {
                // The indicator is tested first here, so the database lookup runs only when it
                // equals "1".
                if (nacrsDSIndicator == "1")
                {
                    // A blank ValidateCode makes CheckForAcute return "", which is not "1". So
                    // indicator "1" with no validate code is flagged.
                    if (CheckForAcute(MaintenanceElements["ValidateCode"]) != "1")
                    {
                        oMaintenanceMessage.ShowMessage = true;
                    }
                }
            }

            return oMaintenanceMessage;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// CheckForAcute
        /// </summary>
        /// <param name="institution"></param>
        /// <returns></returns>
        private string CheckForAcute(string institution)
        {
            // Stays "" unless a row is found. So a blank institution or no matching row both
            // return the empty string, and callers comparing with "1" treat that as not acute.
            string strSelect = "";

            // A blank code skips the query, so no database call is made for it. A null code would
            // throw on Length.
            if (institution.Length > 0)
            {
                StringBuilder oSelect = new StringBuilder();
                // isnull turns a null InstitutionType into 0, so a row with no type yields "0"
                // rather than "". with(nolock) reads without waiting for locks held by other
                // transactions.
                oSelect.Append("select isnull(InstitutionType, 0) from LU_Institutions with(nolock) ");
                oSelect.Append("where ValidateCode = ");
                // The code is placed in the statement text by cCommonMethods.FormatVarchar rather
                // than bound as a parameter. How it is quoted is decided by that helper.
                oSelect.Append(cCommonMethods.FormatVarchar(institution));

                // The instance from cDataAccess.GetInstance runs the text as an ad hoc query. The
                // DataSet it returns is disposed by the using block below.
                DataSet ds = cDataAccess.GetInstance().RetrieveStatement(new cCommand(eCommandType.TextAdHocQuery, oSelect.ToString()));

                // using disposes the DataSet once the value is read, including when the indexing
                // below throws.
                using (ds)
                {
                    // Tables[0] is read without checking the table count, so the query result is
                    // expected to contain at least one table. If several rows match, the first one
                    // returned is used.
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        // Only column 0 of row 0 is taken, and ToString turns it into the text
                        // that callers compare with "1".
                        strSelect = ds.Tables[0].Rows[0][0].ToString();
                    }
                }
            }

            // The result is the stored type as text or "". The method never returns null.
            return strSelect;
        }

        /// <summary>
        /// InstCareType
        /// </summary>
        /// <param name="institution"></param>
        /// <returns></returns>
        private string InstCareType(string institution)
        {
            // Mirrors CheckForAcute but reads InstCareType for the given code. It stays "" for a
            // blank code or when no row is found.
            string strSelect = "";

            // A blank code skips the database, and 50 28 21 then passes because of its own Length
            // test. A null code would throw here.
            if (institution.Length > 0)
            {
                StringBuilder oSelect = new StringBuilder();
                // A null InstCareType becomes 0, so its text "0" never equals "A" and is flagged
                // by 50 28 21.
                oSelect.Append("select isnull(InstCareType, 0) ");
                oSelect.Append("from LU_Institutions with(nolock) ");
                oSelect.Append("where ValidateCode = ");
                // The code being looked up is the SDS institution number passed in by the caller,
                // not the profile's own ValidateCode.
                oSelect.Append(cCommonMethods.FormatVarchar(institution));

                // Same ad hoc text query path as CheckForAcute, through the instance from
                // cDataAccess.GetInstance.
                DataSet ds = cDataAccess.GetInstance().RetrieveStatement(new cCommand(eCommandType.TextAdHocQuery, oSelect.ToString()));

                // Disposes the DataSet after the single value is read.
                using (ds)
                {
                    // An empty first table leaves the result as "", which 50 28 21 treats as not
                    // day surgery for a coded number.
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        // The first cell of the first row, as text, is what callers compare with
                        // "A".
                        strSelect = ds.Tables[0].Rows[0][0].ToString();
                    }
                }
            }

            // The result is "" when nothing was looked up or found, and otherwise the stored care
            // type text.
            return strSelect;
        }
        #endregion

        #endregion

        //===

        #region NACRS Rules

        #region FIA01 Reporting institution province code is mandatory

        /// <summary>
        ///  FIA01 Reporting institution province code is mandatory 
        /// </summary>
        /// <param name="careType"></param>
        /// <param name="reportingFacilityProvince"></param>
        /// <returns></returns>
        public cMaintenanceMessage vNACRS_ReportingFacilityProvinceTerritory_FIA01(string careType, string reportingFacilityProvince)
        {
            // The NACRS rules act only when careType is exactly "Acute". Every other value, "DAD"
            // included, returns the message unflagged.
            cMaintenanceMessage oMaintenanceMessage = new cMaintenanceMessage("mibReportingFacilityProvince", "FIA01", "Reporting Facility Province/Territory Code is mandatory");

            if (careType == "Acute")
            {
                // Only an empty province is flagged here; invalid but non-empty codes are reported
                // by FIA02.
                if (reportingFacilityProvince.Length == 0)
                {
                    oMaintenanceMessage.ShowMessage = true;
                }
            }

            return oMaintenanceMessage;
        }

        #endregion

        #region FIA02 Reporting institution province code is invalid

        /// <summary>
        ///  FIA02 Reporting institution province code is invalid
        /// </summary>
        /// <param name="careType"></param>
        /// <param name="reportingFacilityProvince"></param>
        /// <returns></returns>
        public cMaintenanceMessage vNACRS_ReportingFacilityProvinceTerritory_FIA02(string careType, string reportingFacilityProvince)
        {
            // Shares the control name with FIA01, so a blank value and a bad value mark the same
            // field.
            cMaintenanceMessage oMaintenanceMessage = new cMaintenanceMessage("mibReportingFacilityProvince", "FIA02",  "Reporting Facility Province/Territory Code is invalid");

            if (careType == "Acute")
            {
                // The leading Length test leaves blanks to FIA01. So "" passes this rule, while
                // "XX" and "on" are flagged because matching is exact and case-sensitive.
                if (reportingFacilityProvince.Length > 0
                    && reportingFacilityProvince != "NU"
                    && reportingFacilityProvince != "NT"
                    && reportingFacilityProvince != "YT"
                    && reportingFacilityProvince != "NL"
                    && reportingFacilityProvince != "PE"
                    && reportingFacilityProvince != "NS"
                    && reportingFacilityProvince != "NB"
                    && reportingFacilityProvince != "QC"
                    && reportingFacilityProvince != "ON"
                    && reportingFacilityProvince != "MB"
                    && reportingFacilityProvince != "SK"
                    && reportingFacilityProvince != "AB"
                    && reportingFacilityProvince != "BC")
                {
                    oMaintenanceMessage.ShowMessage = true;
                }
            }

            return oMaintenanceMessage;
        }

        #endregion

        #region FIC Acute Care Number rules

        #region FIC01 Acute Care Number mandatory

        /// <summary>
        ///  FIC01 Acute Care Number mandatory 
        /// </summary>
        /// <param name="careType"></param>
        /// <param name="acuteCareNumber"></param>
        /// <returns></returns>
        public cMaintenanceMessage vNACRS_AcuteCareNumber_FIC01(string careType, string acuteCareNumber)
        {
            cMaintenanceMessage oMaintenanceMessage = new cMaintenanceMessage("mibAcuteCareNumber", "FIC01", "Reporting Facility Acute Care Number is mandatory");

            if (careType == "Acute")
            {
                // An empty acute care number fails; a value of spaces passes this rule and is then
                // judged by FIC03's length test.
                if (acuteCareNumber.Length == 0)
                {
                    oMaintenanceMessage.ShowMessage = true;
                }
            }

            return oMaintenanceMessage;
        }

        #endregion

        #region FIC03 Acute Care Number is invalid

        /// <summary>
        ///  FIC03 Acute Care Number is invalid  
        /// </summary>
        /// <param name="careType"></param>
        /// <param name="acuteCareNumber"></param>
        /// <returns></returns>
        public cMaintenanceMessage vNACRS_AcuteCareNumber_FIC03(string careType, string acuteCareNumber)
        {
            cMaintenanceMessage oMaintenanceMessage = new cMaintenanceMessage("mibAcuteCareNumber", "FIC03", "Reporting Facility Acute Care Number is invalid");

            if (careType == "Acute")
            {
                // Only the length is tested, with no trimming or digit check. "AB 12" passes,
                // "1234" is flagged, and "" is left to FIC01.
                if (acuteCareNumber.Length > 0
                    && acuteCareNumber.Length != 5)
                {
                    oMaintenanceMessage.ShowMessage = true;
                }
            }

            return oMaintenanceMessage;
        }

        #endregion

        #endregion

        #region FID Facility Name rules

        #region FID01 Facility Name mandatory

        /// <summary>
        ///  FID01 Facility Name mandatory  
        /// </summary>
        /// <param name="careType"></param>
        /// <param name="facilityName"></param>
        /// <returns></returns>
        public cMaintenanceMessage vNACRS_FacilityName_FID01(string careType, string facilityName)
        {
            cMaintenanceMessage oMaintenanceMessage = new cMaintenanceMessage("mibFacilityName", "FID01", "Facility Name is mandatory");

            if (careType == "Acute")
            {
                // The facility name is mandatory; any content, including spaces only, passes this
                // rule.
                if (facilityName.Length == 0)
                {
                    oMaintenanceMessage.ShowMessage = true;
                }
            }

            return oMaintenanceMessage;
        }

        #endregion

        #region FID02 Facility Name must be alpha

        /// <summary>
        ///  FID02 Facility Name must be alpha  
        /// </summary>
        /// <param name="careType"></param>
        /// <param name="facilityName"></param>
        /// <returns></returns>
        public cMaintenanceMessage vNACRS_FacilityName_FID02(string careType, string facilityName)
        {
            cMaintenanceMessage oMaintenanceMessage = new cMaintenanceMessage("mibFacilityName", "FID02", "Facility Name must be alpha");

            // The pattern is anchored only at the start, so one leading letter or whitespace
            // character is enough to match. "St Mary" and "A1" both match, while "1A" and "-A" do
            // not.
            Regex emailRegex = new Regex(@"^[a-zA-Z\s]+",RegexOptions.IgnoreCase | RegexOptions.Compiled);

            if (careType == "Acute")
            {
                // Blank names skip the pattern, leaving them to FID01.
                if (facilityName.Length > 0
                    && !emailRegex.IsMatch(facilityName))
                {
                    oMaintenanceMessage.ShowMessage = true;
                }
            }

            return oMaintenanceMessage;
        }

        #endregion

        #region FID03 Facility Name must be left justified

        /// <summary>
        ///  FID03 Facility Name must be left justified  
        /// </summary>
        /// <param name="careType"></param>
        /// <param name="facilityName"></param>
        /// <returns></returns>
        public cMaintenanceMessage vNACRS_FacilityName_FID03(string careType, string facilityName)
        {
            cMaintenanceMessage oMaintenanceMessage = new cMaintenanceMessage("mibFacilityName", "FID03", "Facility Name must be left justified");

            if (careType == "Acute")
            {
                // Only the result of cCommonMethods.Left(facilityName, 1) is compared, and only
                // with a single space. Any other leading character passes this rule.
                if (cCommonMethods.Left(facilityName, 1) == " ")
                {
                    oMaintenanceMessage.ShowMessage = true;
                }
            }

            return oMaintenanceMessage;
        }

        #endregion

        #endregion

        #region FIE Facility Site Name rules

        #region FIE02 Facility Site Name must be alpha

        /// <summary>
        ///  FIE02 Facility Site Name must be alpha  
        /// </summary>
        /// <param name="careType"></param>
        /// <param name="facilitySiteName"></param>
        /// <returns></returns>
        public cMaintenanceMessage vNACRS_FacilitySiteName_FIE02(string careType, string facilitySiteName)
        {
            cMaintenanceMessage oMaintenanceMessage = new cMaintenanceMessage("mibFacilitySiteName", "FIE02", "Facility Site Name must be alpha");

            // Same start-anchored letters-or-whitespace pattern as FID02, so only the first
            // character decides the match.
            Regex emailRegex = new Regex(@"^[a-zA-Z\s]+", RegexOptions.IgnoreCase | RegexOptions.Compiled);

            if (careType == "Acute")
            {
                // There is no mandatory rule for the site name in this class, so a blank site name
                // passes every FIE rule.
                if (facilitySiteName.Length > 0
                    && !emailRegex.IsMatch(facilitySiteName))
                {
                    oMaintenanceMessage.ShowMessage = true;
                }
            }

            return oMaintenanceMessage;
        }

        #endregion

        #region FIE03 Facility Site Name must be left justified

        /// <summary>
        ///  FIE03 Facility Site Name must be left justified  
        /// </summary>
        /// <param name="careType"></param>
        /// <param name="facilitySiteName"></param>
        /// <returns></returns>
        public cMaintenanceMessage vNACRS_FacilitySiteName_FIE03(string careType, string facilitySiteName)
        {
            cMaintenanceMessage oMaintenanceMessage = new cMaintenanceMessage("mibFacilitySiteName", "FIE03", "Facility Site Name must be left justified");

            if (careType == "Acute")
            {
                // Flags when the one-character value from Left is a space. This is the same test
                // FID03 applies to the facility name.
                if (cCommonMethods.Left(facilitySiteName, 1) == " ")
                {
                    oMaintenanceMessage.ShowMessage = true;
                }
            }

            return oMaintenanceMessage;
        }

        #endregion

        #endregion

        #region FIF Street rules

        #region FIF01 Street is mandatory

        /// <summary>
        ///  FIF01 Street is mandatory  
        /// </summary>
        /// <param name="careType"></param>
        /// <param name="street"></param>
        /// <returns></returns>
        public cMaintenanceMessage vNACRS_Street_FIF01(string careType, string street)
        {
            cMaintenanceMessage oMaintenanceMessage = new cMaintenanceMessage("mibStreet", "FIF01", "Street is mandatory");

            if (careType == "Acute")
            {
                // An empty street fails; the left-justified test is kept separately in FIF03.
                if (street.Length == 0)
                {
                    oMaintenanceMessage.ShowMessage = true;
                }
            }

            return oMaintenanceMessage;
        }

        #endregion

        #region FIF03 Street must be left justified

        /// <summary>
        ///  FIF03 Street must be left justified  
        /// </summary>
        /// <param name="careType"></param>
        /// <param name="street"></param>
        /// <returns></returns>
        public cMaintenanceMessage vNACRS_Street_FIF03(string careType, string street)
        {
            cMaintenanceMessage oMaintenanceMessage = new cMaintenanceMessage("mibStreet", "FIF03", "Street must be left justified");

            if (careType == "Acute")
            {
                // Only a single leading space counts. For example, a value Left reports as " " is
                // flagged, whatever follows it.
                if (cCommonMethods.Left(street, 1) == " ")
                {
                    oMaintenanceMessage.ShowMessage = true;
                }
            }

            return oMaintenanceMessage;
        }

        #endregion

        #endregion

        #region FIG Site City Name rules

        #region FIG01 SiteCity is mandatory

        /// <summary>
        ///  FIG01 Site City is mandatory  
        /// </summary>
        /// <param name="careType"></param>
        /// <param name="siteCity"></param>
        /// <returns></returns>
        public cMaintenanceMessage vNACRS_SiteCity_FIG01(string careType, string siteCity)
        {
            // The message text says "City" while the control is the site city field.
            cMaintenanceMessage oMaintenanceMessage = new cMaintenanceMessage("mibSiteCity", "FIG01", "City is mandatory");

            if (careType == "Acute")
            {
                // Length zero fails; whitespace-only cities pass this rule and are judged by
                // FIG03.
                if (siteCity.Length == 0)
                {
                    oMaintenanceMessage.ShowMessage = true;
                }
            }

            return oMaintenanceMessage;
        }

        #endregion

        #region FIG03 Site City must be left justified

        /// <summary>
        ///  FIG03 Site City must be left justified  
        /// </summary>
        /// <param name="careType"></param>
        /// <param name="siteCity"></param>
        /// <returns></returns>
        public cMaintenanceMessage vNACRS_SiteCity_FIG03(string careType, string siteCity)
        {
            cMaintenanceMessage oMaintenanceMessage = new cMaintenanceMessage("mibSiteCity", "FIG03", "City must be left justified");

            if (careType == "Acute")
            {
                // Uses the same leading-space test as the other FIx03 rules, applied to the site
                // city.
                if (cCommonMethods.Left(siteCity, 1) == " ")
                {
                    oMaintenanceMessage.ShowMessage = true;
                }
            }

            return oMaintenanceMessage;
        }

        #endregion

        #endregion

        #region FIH Postal Code rules

        #region FIH01 Postal Code is mandatory

        /// <summary>
        ///  FIH01 postal Code is mandatory  
        /// </summary>
        /// <param name="careType"></param>
        /// <param name="postalCode"></param>
        /// <returns></returns>
        public cMaintenanceMessage vNACRS_PostalCode_FIH01(string careType, string postalCode)
        {
            cMaintenanceMessage oMaintenanceMessage = new cMaintenanceMessage("mibPostalCode", "FIH01", "Postal Code is mandatory");

            if (careType == "Acute")
            {
                // Only the empty postal code is flagged here; format problems are reported by
                // FIH02.
                if (postalCode.Length == 0)
                {
                    oMaintenanceMessage.ShowMessage = true;
                }
            }

            return oMaintenanceMessage;
        }

        #endregion

        #region FIH02 Postal Code is invalid

        /// <summary>
        ///  FIH02 Postal Code is invalid
        /// </summary>
        /// <param name="careType"></param>
        /// <param name="postalCode"></param>
        /// <returns></returns>
        public cMaintenanceMessage vNACRS_PostalCode_FIH02(string careType, string postalCode)
        {
            cMaintenanceMessage oMaintenanceMessage = new cMaintenanceMessage("mibPostalCode", "FIH02", "Postal Code is invalid");

            // The letter sets differ from the DAD patterns. The first position allows A B C E F G
            // H J K L M N P R S T V X Y, and the third and fifth positions exclude D, I, O, Q and
            // U. It is anchored only at the start and ignores case. "K1A0B1" matches; "D1A0B1" and
            // "K1D0B1" do not.
            Regex PostalCodeExpression = new Regex("^[ABCEFGHJKLMNPRSTVXY][0-9][ABCEFGHJKLMNPRSTVWXYZ][0-9][ABCEFGHJKLMNPRSTVWXYZ][0-9]", RegexOptions.IgnoreCase | RegexOptions.Compiled);

            if (careType == "Acute")
            {
                // Blank codes skip the pattern and are left to FIH01.
                if (postalCode.Length > 0
                    && !PostalCodeExpression.IsMatch(postalCode))
                {
                    oMaintenanceMessage.ShowMessage = true;
                }
            }

            return oMaintenanceMessage;
        }

        #endregion

        #endregion

        #region FII First Contact Name

        #region FII01 1st Contact Name is mandatory

        /// <summary>
        ///  FII01 1st Contact Name is mandatory  
        /// </summary>
        /// <param name="careType"></param>
        /// <param name="firstContactName"></param>
        /// <returns></returns>
        public cMaintenanceMessage vNACRS_FirstContactName_FII01(string careType, string firstContactName)
        {
            cMaintenanceMessage oMaintenanceMessage = new cMaintenanceMessage("mibFirstContactName", "FII01", "1st Ambulatory Care Contact Name is mandatory");

            if (careType == "Acute")
            {
                // The first contact name is mandatory; any non-empty value passes here.
                if (firstContactName.Length == 0)
                {
                    oMaintenanceMessage.ShowMessage = true;
                }
            }

            return oMaintenanceMessage;
        }

        #endregion

        #region FII02 1st Contact Name must be alpha

        /// <summary>
        ///  FII02 1st Contact Name must be alpha  
        /// </summary>
        /// <param name="careType"></param>
        /// <param name="firstContactName"></param>
        /// <returns></returns>
        public cMaintenanceMessage vNACRS_FirstContactName_FII02(string careType, string firstContactName)
        {
            cMaintenanceMessage oMaintenanceMessage = new cMaintenanceMessage("mibFirstContactName", "FII02", "1st Ambulatory Care Contact Name must be alpha");

            // The start-anchored letters-or-whitespace test again, so a name like "O'Neil" matches
            // through its first letter.
            Regex emailRegex = new Regex(@"^[a-zA-Z\s]+", RegexOptions.IgnoreCase | RegexOptions.Compiled);

            if (careType == "Acute")
            {
                // Empty names are skipped so that FII01 alone reports them.
                if (firstContactName.Length > 0
                    && !emailRegex.IsMatch(firstContactName))
                {
                    oMaintenanceMessage.ShowMessage = true;
                }
            }

            return oMaintenanceMessage;
        }

        #endregion

        #region FII03 1st Contact Name must be left justified

        /// <summary>
        ///  FII03 1st Contact Name must be left justified  
        /// </summary>
        /// <param name="careType"></param>
        /// <param name="firstContactName"></param>
        /// <returns></returns>
        public cMaintenanceMessage vNACRS_FirstContactName_FII03(string careType, string firstContactName)
        {
            cMaintenanceMessage oMaintenanceMessage = new cMaintenanceMessage("mibFirstContactName", "FII03", "1st Ambulatory Care Contact Name must be left justified");

            if (careType == "Acute")
            {
                // Flags a first contact name whose one-character Left value is a space.
                if (cCommonMethods.Left(firstContactName, 1) == " ")
                {
                    oMaintenanceMessage.ShowMessage = true;
                }
            }

            return oMaintenanceMessage;
        }

        #endregion

        #endregion

        #region FIJ 1st Contact Telephone Number rules

        #region FIJ01 1st Contact Telephone Number is mandatory

        /// <summary>
        ///  FIJ01 1st Contact Telephone Number is mandatory  
        /// </summary>
        /// <param name="careType"></param>
        /// <param name="firstContactNumber"></param>
        /// <returns></returns>
        public cMaintenanceMessage vNACRS_FirstContactNumber_FIJ01(string careType, string firstContactNumber)
        {
            cMaintenanceMessage oMaintenanceMessage = new cMaintenanceMessage("mibFirstContactNumber", "FIJ01", "1st Ambulatory Care Contact Telephone Number is mandatory");

            if (careType == "Acute")
            {
                // An empty first contact number fails; its format is checked by FIJ_Valid.
                if (firstContactNumber.Length == 0)
                {
                    oMaintenanceMessage.ShowMessage = true;
                }
            }

            return oMaintenanceMessage;
        }

        #endregion

        #region FIJ_Valid 1st Contact Telephone Number mst be 10 digit

        /// <summary>
        ///  FIJ_Valid 1st Contact Telephone Number must be 10 digit  
        /// </summary>
        /// <param name="careType"></param>
        /// <param name="firstContactNumber"></param>
        /// <returns></returns>
        public cMaintenanceMessage vNACRS_FirstContactNumber_FIJ_Valid(string careType, string firstContactNumber)
        {
            cMaintenanceMessage oMaintenanceMessage = new cMaintenanceMessage("mibFirstContactNumber", "FIJ_Valid", "1st Ambulatory Care Contact Telephone Number must be 10 digit");

            if (careType == "Acute")
            {
                // An empty number skips the format test, so a blank value fails only FIJ01.
                if (firstContactNumber.Length != 0)
                {
                    // Needs exactly 10 characters and a true result from cCommonMethods.IsNumber.
                    // A value with a leading space and nine digits has 10 characters, but passing
                    // depends on IsNumber; FIJ03 reports the space separately.
                    if (firstContactNumber.Length != 10 || cCommonMethods.IsNumber(firstContactNumber) == false)
                    {
                        oMaintenanceMessage.ShowMessage = true;
                    }
                }
            }

            return oMaintenanceMessage;
        }

        #endregion

        #region FIJ03 1st Contact Telephone Number must be left justified

        /// <summary>
        ///  FIJ03 1st Contact Telephone Number must be left justified  
        /// </summary>
        /// <param name="careType"></param>
        /// <param name="firstContactNumber"></param>
        /// <returns></returns>
        public cMaintenanceMessage vNACRS_FirstContactNumber_FIJ03(string careType, string firstContactNumber)
        {
            cMaintenanceMessage oMaintenanceMessage = new cMaintenanceMessage("mibFirstContactNumber", "FIJ03", "1st Ambulatory Care Contact Telephone Number must be left justified");

            if (careType == "Acute")
            {
                // Only a single-space result from Left is flagged; the digits are not examined
                // here.
                if (cCommonMethods.Left(firstContactNumber, 1) == " ")
                {
                    oMaintenanceMessage.ShowMessage = true;
                }
            }

            return oMaintenanceMessage;
        }

        #endregion

        #endregion

        #region FIK1st Contact Telephone Extension

        #region FIK03 1st Contact Telephone Extension must be left justified

        /// <summary>
        ///  FIK03 1st Contact Telephone Extension must be left justified  
        /// </summary>
        /// <param name="careType"></param>
        /// <param name="firstContactExt"></param>
        /// <returns></returns>
        public cMaintenanceMessage vNACRS_FirstContactExt_FIK03(string careType, string firstContactExt)
        {
            cMaintenanceMessage oMaintenanceMessage = new cMaintenanceMessage("mibFirstContactExt", "FIK03", "1st Ambulatory Care Contact Telephone Extension must be left justified");

            if (careType == "Acute")
            {
                // The extension has no mandatory or numeric rule among the NACRS rules here, only
                // this leading-space test.
                if (cCommonMethods.Left(firstContactExt, 1) == " ")
                {
                    oMaintenanceMessage.ShowMessage = true;
                }
            }

            return oMaintenanceMessage;
        }

        #endregion

        #endregion

        #region FIL First Contact Email Address

        #region FIL01 1st Contact Email Address is mandatory

        /// <summary>
        ///  FIL01 1st Contact Email Address is mandatory  
        /// </summary>
        /// <param name="careType"></param>
        /// <param name="firstContactEmail"></param>
        /// <returns></returns>
        public cMaintenanceMessage vNACRS_FirstContactEmail_FIL01(string careType, string firstContactEmail)
        {
            cMaintenanceMessage oMaintenanceMessage = new cMaintenanceMessage("mibFirstContactEmail", "FIL01", "1st Ambulatory Care Email Address is mandatory");

            if (careType == "Acute")
            {
                // The first contact email is mandatory for the "Acute" care type, unlike the
                // optional primary email under the DAD rules.
                if (firstContactEmail.Length == 0)
                {
                    oMaintenanceMessage.ShowMessage = true;
                }
            }

            return oMaintenanceMessage;
        }

        #endregion

        #region FIL02 1st Contact Email Address Must be valid

        /// <summary>
        ///  FIL02 1st Contact Contact Email Address invalid
        /// </summary>
        /// <param name="careType"></param>
        /// <param name="firstContactEmail"></param>
        /// <returns></returns>
        public cMaintenanceMessage vNACRS_FirstContactEmail_FIL02(string careType, string firstContactEmail)
        {
            cMaintenanceMessage oMaintenanceMessage = new cMaintenanceMessage("mibFirstContactEmail", "FIL02", "1st Ambulatory Care Contact Email Address invalid");

            Regex emailRegex = new Regex(@"^[\w!#$%&'*+\-/=?\^_`{|}~]+(\.[\w!#$%&'*+\-/=?\^_`{|}~]+)*" +
                                        ("@((([\\-\\w]+\\.)+[a-zA-Z]{2,4})|(([0-9]{1,3}\\.){3}[0-9]{1,3}))\\z"),
                                            RegexOptions.IgnoreCase | RegexOptions.Compiled);

            if (careType == "Acute")
            {
                // Blank addresses skip the pattern and are reported only by FIL01.
                if (firstContactEmail.Length > 0
                    && !emailRegex.IsMatch(firstContactEmail))
                {
                    oMaintenanceMessage.ShowMessage = true;
                }
            }

            return oMaintenanceMessage;
        }

        #endregion

        #region FIL03 1st Contact Email Address must be left justified

        /// <summary>
        ///  FIL03 1st Contact Email Address must be left justified  
        /// </summary>
        /// <param name="careType"></param>
        /// <param name="firstContactEmail"></param>
        /// <returns></returns>
        public cMaintenanceMessage vNACRS_FirstContactEmail_FIL03(string careType, string firstContactEmail)
        {
            cMaintenanceMessage oMaintenanceMessage = new cMaintenanceMessage("mibFirstContactEmail", "FIL03", "1st Ambulatory Care Email Address must be left justified");

            if (careType == "Acute")
            {
                // Leading-space test for the first contact email. A leading space would also make
                // FIL02 fail, so both messages can appear together.
                if (cCommonMethods.Left(firstContactEmail, 1) == " ")
                {
                    oMaintenanceMessage.ShowMessage = true;
                }
            }

            return oMaintenanceMessage;
        }

        #endregion

        #endregion

        #region FIM Second Contact Name

        #region FIM02 2nd Contact Name must be alpha

        /// <summary>
        ///  FIM02 2nd Contact Name must be alpha  
        /// </summary>
        /// <param name="careType"></param>
        /// <param name="secondContactName"></param>
        /// <returns></returns>
        public cMaintenanceMessage vNACRS_SecondContactName_FIM02(string careType, string secondContactName)
        {
            cMaintenanceMessage oMaintenanceMessage = new cMaintenanceMessage("mibSecondContactName", "FIM02", "2nd Ambulatory Care Contact Name must be alpha");

            // Start-anchored pattern: the second contact name passes as long as it begins with a
            // letter or whitespace.
            Regex emailRegex = new Regex(@"^[a-zA-Z\s]+", RegexOptions.IgnoreCase | RegexOptions.Compiled);

            if (careType == "Acute")
            {
                // The second contact name is optional; only coded values are matched.
                if (secondContactName.Length > 0
                    && !emailRegex.IsMatch(secondContactName))
                {
                    oMaintenanceMessage.ShowMessage = true;
                }
            }

            return oMaintenanceMessage;
        }

        #endregion

        #region FIM03 2nd Contact Name must be left justified

        /// <summary>
        ///  FIM03 2nd Contact Name must be left justified  
        /// </summary>
        /// <param name="careType"></param>
        /// <param name="secondContactName"></param>
        /// <returns></returns>
        public cMaintenanceMessage vNACRS_SecondContactName_FIM03(string careType, string secondContactName)
        {
            // The rule code passed here is "FII03", so this message carries the same code as the
            // first contact name rule.
            cMaintenanceMessage oMaintenanceMessage = new cMaintenanceMessage("mibSecondContactName", "FII03", "2nd Ambulatory Care Contact Name must be left justified");

            if (careType == "Acute")
            {
                // Leading-space test for the second contact name; an empty name is judged by
                // whatever Left returns for it.
                if (cCommonMethods.Left(secondContactName, 1) == " ")
                {
                    oMaintenanceMessage.ShowMessage = true;
                }
            }

            return oMaintenanceMessage;
        }

        #endregion

        #endregion

        #region FIN Second Contact Telephone Number

        #region FIN_Valid 2nd Contact Telephone Number must be 10 digit

        /// <summary>
        ///  FIN_Valid 2nd Contact Telephone Number must be 10 digit  
        /// </summary>
        /// <param name="careType"></param>
        /// <param name="secondContactNumber"></param>
        /// <returns></returns>
        public cMaintenanceMessage vNACRS_SecondContactNumber_FIN_Valid(string careType, string secondContactNumber)
        {
            cMaintenanceMessage oMaintenanceMessage = new cMaintenanceMessage("mibSecondContactNumber", "FIN_Valid", "2nd Ambulatory Care Contact Telephone Number must be 10 digit");

            if (careType == "Acute")
            {
                // The second contact number is optional, so an empty value passes.
                if (secondContactNumber.Length != 0)
                {
                    // A coded number must be exactly 10 characters and numeric by
                    // cCommonMethods.IsNumber. For example, "012345678" (9) is flagged.
                    if (secondContactNumber.Length != 10 || cCommonMethods.IsNumber(secondContactNumber) == false)
                    {
                        oMaintenanceMessage.ShowMessage = true;
                    }
                }
            }

            return oMaintenanceMessage;
        }

        #endregion

        #region FIN03 2nd Contact Telephone Number must be left justified

        /// <summary>
        ///  FIN03 2nd Contact Telephone Number must be left justified  
        /// </summary>
        /// <param name="careType"></param>
        /// <param name="secondContactNumber"></param>
        /// <returns></returns>
        public cMaintenanceMessage vNACRS_SecondContactNumber_FIN03(string careType, string secondContactNumber)
        {
            cMaintenanceMessage oMaintenanceMessage = new cMaintenanceMessage("mibSecondContactNumber", "FIN03", "2nd Ambulatory Care Contact Telephone Number must be left justified");

            if (careType == "Acute")
            {
                // Same single-space test as FIJ03, applied to the second contact number.
                if (cCommonMethods.Left(secondContactNumber, 1) == " ")
                {
                    oMaintenanceMessage.ShowMessage = true;
                }
            }

            return oMaintenanceMessage;
        }

        #endregion

        #endregion

        #region FIO Second Contact Telephone Extension

        #region FIO03 2nd Contact Telephone Extension must be left justified

        /// <summary>
        ///  FIO03 2nd Contact Telephone Extension must be left justified  
        /// </summary>
        /// <param name="careType"></param>
        /// <param name="secondContactExt"></param>
        /// <returns></returns>
        public cMaintenanceMessage vNACRS_SecondContactExt_FIO03(string careType, string secondContactExt)
        {
            cMaintenanceMessage oMaintenanceMessage = new cMaintenanceMessage("mibSecondContactExt", "FIO03", "2nd Ambulatory Care Contact Telephone Extension must be left justified");

            if (careType == "Acute")
            {
                // Only the leading-space test exists for the second contact extension.
                if (cCommonMethods.Left(secondContactExt, 1) == " ")
                {
                    oMaintenanceMessage.ShowMessage = true;
                }
            }

            return oMaintenanceMessage;
        }

        #endregion

        #endregion

        #region FIP Second Contact Email Address

        #region FIP02 2nd Contact Email Address Must be valid

        /// <summary>
        ///  FIP02 2nd Contact Contact Email Address invalid
        /// </summary>
        /// <param name="careType"></param>
        /// <param name="secondContactEmail"></param>
        /// <returns></returns>
        public cMaintenanceMessage vNACRS_SecondContactEmail_FIP02(string careType, string secondContactEmail)
        {
            cMaintenanceMessage oMaintenanceMessage = new cMaintenanceMessage("mibSecondContactEmail", "FIP02", "2nd Ambulatory Care Contact Email Address invalid");

            // Same address pattern as FIL02; the second email is optional.
            Regex emailRegex = new Regex(@"^[\w!#$%&'*+\-/=?\^_`{|}~]+(\.[\w!#$%&'*+\-/=?\^_`{|}~]+)*" +
                                 ("@((([\\-\\w]+\\.)+[a-zA-Z]{2,4})|(([0-9]{1,3}\\.){3}[0-9]{1,3}))\\z"),
                                            RegexOptions.IgnoreCase | RegexOptions.Compiled);

            if (careType == "Acute")
            {
                // An empty second email passes; a coded one must match through \z.
                if (secondContactEmail.Length > 0
                    && !emailRegex.IsMatch(secondContactEmail))
                {
                    oMaintenanceMessage.ShowMessage = true;
                }
            }

            return oMaintenanceMessage;
        }

        #endregion

        #region FIP03 2nd Contact Email Address must be left justified

        /// <summary>
        ///  FIP03 2nd Contact Email Address must be left justified  
        /// </summary>
        /// <param name="careType"></param>
        /// <param name="secondContactEmail"></param>
        /// <returns></returns>
        public cMaintenanceMessage vNACRS_SecondContactEmail_FIP03(string careType, string secondContactEmail)
        {
            cMaintenanceMessage oMaintenanceMessage = new cMaintenanceMessage("mibSecondContactEmail", "FIP03", "2nd Ambulatory Care Email Address must be left justified");

            if (careType == "Acute")
            {
                // Flags when the one-character value from Left is a space, for the second contact
                // email.
                if (cCommonMethods.Left(secondContactEmail, 1) == " ")
                {
                    oMaintenanceMessage.ShowMessage = true;
                }
            }

            return oMaintenanceMessage;
        }

        #endregion

        #endregion

        #region FIQ Ambulatory Care Contact Fax Number

        #region FIQ01 Ambulatory Care Contact Fax Number is mandatory

        /// <summary>
        ///  FIQ01 Ambulatory Care Contact Fax Number is mandatory  
        /// </summary>
        /// <param name="careType"></param>
        /// <param name="careFaxNumber"></param>
        /// <returns></returns>
        public cMaintenanceMessage vNACRS_CareFaxNumber_FIQ01(string careType, string careFaxNumber)
        {
            cMaintenanceMessage oMaintenanceMessage = new cMaintenanceMessage("mibCareFaxNumber", "FIQ01", "Ambulatory Care Contact Fax Number is mandatory");

            if (careType == "Acute")
            {
                // The fax number is mandatory for the "Acute" care type; a blank value fails here.
                if (careFaxNumber.Length == 0)
                {
                    oMaintenanceMessage.ShowMessage = true;
                }
            }

            return oMaintenanceMessage;
        }

        #endregion

        #region FIQ_Valid Ambulatory Care Contact Fax Number must be 10 digit

        /// <summary>
        ///  FIQ_Valid Ambulatory Care Contact Fax Number  must be 10 digit  
        /// </summary>
        /// <param name="careType"></param>
        /// <param name="careFaxNumber"></param>
        /// <returns></returns>
        public cMaintenanceMessage vNACRS_CareFaxNumber_FIQ_Valid(string careType, string careFaxNumber)
        {
            cMaintenanceMessage oMaintenanceMessage = new cMaintenanceMessage("mibCareFaxNumber", "FIQ_Valid", "Ambulatory Care Contact Fax Number must be 10 digit");

            if (careType == "Acute")
            {
                // Blank numbers skip the format test, leaving them to FIQ01.
                if (careFaxNumber.Length != 0)
                {
                    // Exactly 10 characters that cCommonMethods.IsNumber accepts. "012 3456789"
                    // has 11 characters and is flagged.
                    if (careFaxNumber.Length != 10 || cCommonMethods.IsNumber(careFaxNumber) == false)
                    {
                        oMaintenanceMessage.ShowMessage = true;
                    }
                }
            }

            return oMaintenanceMessage;
        }

        #endregion

        #region FIQ03 Ambulatory Care Contact Fax Number must be left justified

        /// <summary>
        ///  FIQ03 Ambulatory Care Contact Fax Number  must be left justified  
        /// </summary>
        /// <param name="careType"></param>
        /// <param name="careFaxNumber"></param>
        /// <returns></returns>
        public cMaintenanceMessage vNACRS_CareFaxNumber_FIQ03(string careType, string careFaxNumber)
        {
            cMaintenanceMessage oMaintenanceMessage = new cMaintenanceMessage("mibCareFaxNumber", "FIQ03", "Ambulatory Care Contact Fax Number must be left justified");

            if (careType == "Acute")
            {
                // Leading-space test for the fax number, in the same form as the other FIx03
                // rules.
                if (cCommonMethods.Left(careFaxNumber, 1) == " ")
                {
                    oMaintenanceMessage.ShowMessage = true;
                }
            }

            return oMaintenanceMessage;
        }

        #endregion

        #endregion

        #region FIT04 submissions records flag

        #region FIT04 Should be Y

        /// <summary>
        ///  FIT04 at least one submission records flag must be Y  
        /// </summary>
        /// <param name="careType"></param>
        /// <param name="emergencyFlag"></param>
        /// <param name="daySurgeryFlag"></param>
        /// <param name="oncologyFlag"></param>
        /// <param name="renalDialysisFlag"></param>
        /// <param name="cardiacCatheterizationFlag"></param>
        /// <param name="otherAmbulatoryCareFlag"></param>
        /// <returns></returns>
        public cMaintenanceMessage vNACRS_Flag_FIT04(string careType, string emergencyFlag, string daySurgeryFlag, string oncologyFlag, string renalDialysisFlag, string cardiacCatheterizationFlag, string otherAmbulatoryCareFlag)
        {
            // The message is attached to the emergency flag control, although the rule looks at
            // all six flags.
            cMaintenanceMessage oMaintenanceMessage = new cMaintenanceMessage("mibEmergencyFlag", "FIT04", "At least one type of submission records must be coded Y");

            if (careType == "Acute")
            {
                // A flag counts as set only when Left of it returns "1". The message is flagged
                // when none of the six is set. So all six blank or "0" are flagged, and emergency
                // "1" with the other five "0" passes.
                if (cCommonMethods.Left(emergencyFlag, 1) != "1"
                    && cCommonMethods.Left(daySurgeryFlag, 1) != "1"
                    && cCommonMethods.Left(oncologyFlag, 1) != "1"
                    && cCommonMethods.Left(renalDialysisFlag, 1) != "1"
                    && cCommonMethods.Left(cardiacCatheterizationFlag, 1) != "1"
                    && cCommonMethods.Left(otherAmbulatoryCareFlag, 1) != "1")
                {
                    oMaintenanceMessage.ShowMessage = true;
                }
            }

            return oMaintenanceMessage;
        }

        #endregion

        #endregion

        #region FIY Reporting Level Code

        #region FIY01 Reporting Level Code is mandatory

        /// <summary>
        ///  FIY01 Reporting Level Code is mandatory  
        /// </summary>
        /// <param name="careType"></param>
        /// <param name="reportingLevelCode"></param>
        /// <returns></returns>
        public cMaintenanceMessage vNACRS_ReprotingLevelCode_FIY01(string careType, string reportingLevelCode)
        {
            cMaintenanceMessage oMaintenanceMessage = new cMaintenanceMessage("mibReportingLevelCode", "FIY01", "Reporting Level Code is mandatory");

            if (careType == "Acute")
            {
                // An empty reporting level code fails; its value is checked by FIY02 and FIY05.
                if (reportingLevelCode.Length == 0)
                {
                    oMaintenanceMessage.ShowMessage = true;
                }
            }

            return oMaintenanceMessage;
        }

        #endregion

        #region FIY02 Reporting Level Code is invalid

        /// <summary>
        ///  FIY02 Reporting Level Code is invalid
        /// </summary>
        /// <param name="careType"></param>
        /// <param name="reportingLevelCode"></param>
        /// <returns></returns>
        public cMaintenanceMessage vNACRS_ReprotingLevelCode_FIY02(string careType, string reportingLevelCode)
        {
            cMaintenanceMessage oMaintenanceMessage = new cMaintenanceMessage("mibReportingLevelCode", "FIY02", "Reporting Level Code is invalid");

            if (careType == "Acute")
            {
                // Only exact single upper-case letters "A" to "E" pass. Blanks are left to FIY01,
                // and "a" or "AB" is flagged.
                if (reportingLevelCode.Length != 0
                    && reportingLevelCode != "A"
                    && reportingLevelCode != "B"
                    && reportingLevelCode != "C"
                    && reportingLevelCode != "D"
                    && reportingLevelCode != "E")
                {
                    oMaintenanceMessage.ShowMessage = true;
                }
            }

            return oMaintenanceMessage;
        }

        #endregion

        #region FIY05 Reporting Level Code is invalid (D for Ontario)

        /// <summary>
        ///  FIY05 Reporting Level Code is invalid (D for Ontario)   
        /// </summary>
        /// <param name="careType"></param>
        /// <param name="reportingLevelCode"></param>
        /// <param name="reportingFacilityProvince"></param>
        /// <returns></returns>
        public cMaintenanceMessage vNACRS_ReprotingLevelCode_FIY05(string careType, 
                                                                   string reportingLevelCode,
                                                                   string reportingFacilityProvince)
        {
            cMaintenanceMessage oMaintenanceMessage = new cMaintenanceMessage("mibReportingLevelCode", "FIY05", "Reporting Level Code is invalid");

            if (careType == "Acute")
            {
                // Applies only when the reporting province is exactly "ON"; other provinces are
                // not checked by this rule.
                if (reportingFacilityProvince == "ON")
                {
                    // In "ON" only "D" is accepted. So "A" is flagged, and a blank code is flagged
                    // here as well as by FIY01.
                    if (reportingLevelCode != "D")
                    {
                        oMaintenanceMessage.ShowMessage = true;
                    }
                }
            }

            return oMaintenanceMessage;
        }

        #endregion

        #endregion

        #endregion

        #endregion

        //===

        #region  Standard methods

        /// <summary>
        /// Common method to check valif From Date
        /// </summary>
        /// <param name="controlName"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public cMaintenanceMessage vCheckValidFromDate(string controlName, string value)
        {
            // These wrappers give callers of this class access to the shared rules with their own
            // control name. Each returns the cMaintenanceStandardRules result unchanged.
            return cMaintenanceStandardRules.vCheckValidFromDate(controlName, value);
        }

        /// <summary>
        /// Common method to check valif To Date
        /// </summary>
        /// <param name="controlName"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public cMaintenanceMessage vCheckValidToDate(string controlName, string value)
        {
            // Forwards the valid-to check with the caller's control name and value.
            return cMaintenanceStandardRules.vCheckValidToDate(controlName, value);
        }

        /// <summary>
        /// Common method to check before valif To Date
        /// </summary>
        /// <param name="controlName"></param>
        /// <param name="value"></param>
        /// <param name="value2"></param>
        /// <returns></returns>
        public cMaintenanceMessage vCheckBeforeValidToDate(string controlName, string value, string value2)
        {
            // value is passed as the from date and value2 as the to date, in the same order
            // Validation uses with ValidFrom and ValidTo.
            return cMaintenanceStandardRules.vCheckBeforeValidToDate(controlName, value, value2);
        }

        /// <summary>
        /// Common method to check Institution/Facility number
        /// </summary>
        /// <param name="controlName"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public cMaintenanceMessage vInstitutionFacilityNumb(string controlName, string value)
        {
            // Forwards the institution/facility number check. Validation feeds it the UserCode
            // element.
            return cMaintenanceStandardRules.vInstitutionFacilityNumb(controlName, value);
        }

        /// <summary>
        /// Common method to check Validate Code
        /// </summary>
        /// <param name="controlName"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public cMaintenanceMessage vValidateCode(string controlName, string value)
        {
            // The public name says "ValidateCode", but it forwards to vValidationCode, the same
            // rule Validation runs on the ValidateCode element.
            return cMaintenanceStandardRules.vValidationCode(controlName, value);
        }

        /// <summary>
        /// Common method to check Care Type
        /// </summary>
        /// <param name="controlName"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public cMaintenanceMessage vCareType(string controlName, string value)
        {
            // Forwards the care type check. Validation passes the FilterLink element to the same
            // rule.
            return cMaintenanceStandardRules.vCareType(controlName, value);
        }

        /// <summary>
        /// Common method to check UseMentalHealth
        /// </summary>
        /// <param name="controlName"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public cMaintenanceMessage vUseMentalHealth(string controlName, string value)
        {
            // Forwards the mental health flag check with the caller's control name.
            return cMaintenanceStandardRules.vUseMentalHealth(controlName, value);
        }

        /// <summary>
        /// Common method to check lockdown date
        /// </summary>
        /// <param name="controlName"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public cMaintenanceMessage vLockDownDate(string controlName, string value)
        {
            // The lock-down date check is not among the rules Validation runs. It is reached only
            // through this wrapper.
            return cMaintenanceStandardRules.vLockDownDate(controlName, value);
        }

        /// <summary>
        /// Common method to check basic
        /// </summary>
        /// <param name="controlName"></param>
        /// <param name="basicOption"></param>
        /// <param name="value1"></param>
        /// <param name="value2"></param>
        /// <returns></returns>
        public cMaintenanceMessage vBasicOption(string controlName, int basicOption, string value1, string value2)
        {
            // basicOption is passed through unchanged, so which comparison of value1 and value2 it
            // selects is decided inside cMaintenanceStandardRules.vBasicOption.
            return cMaintenanceStandardRules.vBasicOption(controlName, basicOption, value1, value2);
        }

        #endregion

      
    }
}
