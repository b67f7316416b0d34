/*
 * Runs the 2013 NACRS edit checks on fields of one ambulatory record and records each result on
 * the shared IMessages object. Each public override reads field values (ValidateValue, or
 * SystemValue for coded flags). It then either calls messages.Create with an edit key and the
 * fields to point at, or calls AddNotApplicableMessageKey so the key is logged as checked without
 * error. Each public method records exactly one of these two outcomes. The only state is the
 * cached lookups given to the base class. Check_0207 and CheckProvinceIssuingHCN are private
 * helpers shared by the health care number and province edits.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public partial class NACRS_EditMethods2013 : NACRS_EditMethodsBase
    {
        /// <summary>
        /// Passes the cached lookups to the base class; this subclass keeps no fields of its own.
        /// </summary>
        internal NACRS_EditMethods2013(LORLANIX.DataAccess.Cache.LookUps.CachedLookUps cachedLookUps)
            :base(cachedLookUps) {}
        /// <summary>
        /// Compares the batch period entered on the record with the period implied by the
        /// registration date, for two file-create system values only.
        /// </summary>
        public override void CheckDateBatch(IMessages messages,
            IFieldEdit institutionNumber, IFieldEdit isFileCreate, IFieldEdit registrationDate, IFieldEdit batchPeriod)
        {
            // Starts false, so other file types or an invalid registration date end as not
            // applicable rather than as an error.
            bool checkfailed = false;
            // The inner if, which has no braces, is the whole body of this condition, so the date
            // check runs only for these two system values.
            if (isFileCreate.SystemValue == "4002" || isFileCreate.SystemValue == "4003")
                if (cCommonMethods.IsDate(registrationDate.ValidateValue))
                {
                    int month = 0;
                    // The batch period is parsed once here; the guard below ignores it unless it
                    // comes out positive.
                    int ipre = cCommonMethods.ParseInteger(batchPeriod.ValidateValue);

                    // Institution numbers beginning with "9" get their expected period from
                    // cFetchBatchPeriodByDate instead of from the calendar month.
                    if (cCommonMethods.Left(institutionNumber.ValidateValue, 1) == "9")
                        month = cFetchBatchPeriodByDate.Execute(registrationDate.ValidateValue);
                    else
                    {
                        // Shifts calendar months so that April becomes period 1. January (1)
                        // becomes 10, March (3) becomes 12, April (4) becomes 1 and December (12)
                        // becomes 9.
                        month = cCommonMethods.ParseDateTime(registrationDate.ValidateValue).Month;
                        if (month < 4) month += 9;
                        else month -= 3;
                    }
                    // Both values must be positive before they are compared, so a zero from either
                    // source skips the check. Example: a May date gives month 2, and batch period
                    // 3 fails.
                    checkfailed = (month > 0 && ipre > 0 && month != ipre);
                }
            if (checkfailed)
                messages.Create("CheckDateBatchNACRS", registrationDate, isFileCreate, batchPeriod);
            else
                messages.AddNotApplicableMessageKey("CheckDateBatchNACRS");
        }
        /// <summary>
        /// Flags more than ten diagnosis occurrences; exactly ten passes. Index 0 is read only when
        /// the count exceeds ten, so an empty list is never indexed.
        /// </summary>
        public override void ProblemMaxOccurrence_ATW4400011(IMessages messages, List<IFieldEdit> diagnosisOccurrences)
        {
            if (diagnosisOccurrences.Count > 10)
                messages.Create("ATW4400011", diagnosisOccurrences[0]);
            else 
                messages.AddNotApplicableMessageKey("ATW4400011");
        }

        /// <summary>
        /// Same limit as the diagnosis check: eleven or more interventions raise ATW4600002 on the
        /// first occurrence.
        /// </summary>
        public override void InterventionMaxOccurrence_ATW4600002(IMessages messages, List<IFieldEdit> interventionOccurrences)
        {
            if (interventionOccurrences.Count > 10)
                messages.Create("ATW4600002", interventionOccurrences[0]);
            else
                messages.AddNotApplicableMessageKey("ATW4600002");
        }

        /// <summary>
        /// Providers are capped at eight, so nine or more occurrences raise ATW4000001.
        /// </summary>
        public override void ProviderMaxOccurrence_ATW4000001(IMessages messages, List<IFieldEdit> providerOccurrences)
        {
            if (providerOccurrences.Count > 8)
                messages.Create("ATW4000001", providerOccurrences[0]);
            else
                messages.AddNotApplicableMessageKey("ATW4000001");
        }

        /// <summary>
        /// Raises 00001 when the current module is not one of those permitted for the institution's
        /// report level.
        /// </summary>
        public override void InstitutionReportLevel_00001(IMessages messages, LORLANIX.ClassInterfaces.eModuleID moduleID,
            string institutionReportLevel, IFieldEdit institutionNumber)
        {
            bool result = false;
            // A level outside A to E, including null, matches no case and leaves result false, so
            // the edit is not applicable.
            switch (institutionReportLevel)
            {
                case "A":
                    if ((moduleID != eModuleID.CurrentNACRS0) && (moduleID != eModuleID.CurrentNACRS1)) result = true; break;
                case "B":
                    if ((moduleID != eModuleID.CurrentNACRS0) && (moduleID != eModuleID.CurrentNACRS1)) result = true; break;
                // Level C permits NACRS0 and NACRS2, while levels A and B permit NACRS0 and
                // NACRS1.
                case "C":
                    if ((moduleID != eModuleID.CurrentNACRS0) && (moduleID != eModuleID.CurrentNACRS2)) result = true; break;
                case "D":
                    if ((moduleID != eModuleID.CurrentNACRS0) && (moduleID != eModuleID.CurrentNACRS1)
                        && (moduleID != eModuleID.CurrentNACRS1)) result = true; break;
                // Level E permits all three module IDs named here, so only some other module
                // raises the error.
                case "E":
                    if ((moduleID != eModuleID.CurrentNACRS0) && (moduleID != eModuleID.CurrentNACRS2)
                        && (moduleID != eModuleID.CurrentNACRS1)) result = true; break;
            }
            if (result)
                messages.Create("00001", institutionNumber);
            else
                messages.AddNotApplicableMessageKey("00001");
        }

        /// <summary>
        /// Checks that the ambulatory care group fits the module level. The key it creates or marks
        /// not applicable depends on which level matched.
        /// </summary>
        public override void MIS_00001(IMessages messages, LORLANIX.ClassInterfaces.eModuleID moduleID,
            string ambulatoryModuleLevel, string ambulatoryCareGroup, IFieldEdit visitMISCode)
        {
            bool result = false;
            string msgKey = "MIS_00001";
            // The branches are tried in order and at most one fires. Example: level "ED1" with
            // group "CL" sets MIS_00001_ED1.
            if (ambulatoryModuleLevel == "ED1" && ambulatoryCareGroup != "ED")
            {
                msgKey = "MIS_00001_ED1";
                result = true;
            }
            else if (ambulatoryModuleLevel == "ED2" && ambulatoryCareGroup != "ED")
            {
                msgKey = "MIS_00001_ED2";
                result = true;
            }
            else if (ambulatoryModuleLevel == "CLT" && ambulatoryCareGroup != "CL"
                && ambulatoryCareGroup != "OT" && ambulatoryCareGroup != "DI")
            {
                msgKey = "MIS_00001_CLT";
                result = true;
            }
            // The level-specific key is passed first and "MIS_00001" second. When nothing matched,
            // the key stays "MIS_00001" for the not-applicable entry.
            if (result)
                messages.Create(msgKey, "MIS_00001", "",0, visitMISCode);
            else
                messages.AddNotApplicableMessageKey(msgKey);            

        }

        /// <summary>
        /// Chooses between an L3 and an L0 variant of Level_00001 from the module ID and two coded
        /// system flags.
        /// </summary>
        public override void Level_00001(IMessages messages, LORLANIX.ClassInterfaces.eModuleID moduleID, IFieldEdit isFileCreate, IFieldEdit isLiteStatus)
        {
            bool result = false;
            string msgKey = "";
            if (moduleID == eModuleID.CurrentNACRS1 || moduleID == eModuleID.CurrentNACRS2)
            {
                if (isFileCreate.SystemValue == "4002")
                {
                    msgKey = "Level_00001_L3";
                    result = true;
                }
            }
            // This check runs after the first one and can overwrite its key. Example: module
            // NACRS1 with file-create 4002 and lite status 4551 ends with Level_00001_L0.
            if (moduleID != eModuleID.CurrentNACRS0)
            {
                if (isLiteStatus.SystemValue == "4551")
                {
                    msgKey = "Level_00001_L0";
                    result = true;
                }
            }
            if (result)
                messages.Create(msgKey, "Level_00001", "", 0, isFileCreate, isLiteStatus);
            else
                messages.AddNotApplicableMessageKey(msgKey);
        }

        //Section 00A  Facility Number
        public override void ReportingFacilityProvince_00A01(IMessages messages, IFieldEdit reportingFacilityProvince)
        {
            // Only the empty case is handled here; a non-empty but unknown province is left to
            // 00A02.
            if (reportingFacilityProvince.ValidateValue.Length == 0)
                messages.Create("00A01", reportingFacilityProvince);
            else
                messages.AddNotApplicableMessageKey("00A01");
        }
        public override void ReportingFacilityProvince_00A02(IMessages messages, IFieldEdit reportingFacilityProvince)
        {
            // The set is rebuilt on each call, and HashSet's default comparer is case-sensitive,
            // so "on" does not match "ON".
            HashSet<string> provinces = new HashSet<string>()
            { "NL","PE","NS","NB","QC","ON","MB","SK","AB","BC","YT","NT","NU"};
            // An empty value is excluded so that it raises only 00A01 and not this edit as well.
            if (reportingFacilityProvince.ValidateValue.Length > 0 && !provinces.Contains(reportingFacilityProvince.ValidateValue))
                messages.Create("00A02", reportingFacilityProvince);
            else
                messages.AddNotApplicableMessageKey("00A02");
        }

        //Section 00F  coder number
        public override void CoderNumber_00F01(IMessages messages, string ambulatoryModuleLevel, IFieldEdit coderNumber)
        {
            // CLT records are exempt from requiring a coder number.
            if (ambulatoryModuleLevel != "CLT" && coderNumber.ValidateValue.Length == 0)
                messages.Create("00F01", coderNumber);
            else
                messages.AddNotApplicableMessageKey("00F01");
        }
        public override void CoderNumber_00F02(IMessages messages, string ambulatoryModuleLevel, IFieldEdit coderNumber)
        {
            // Flags a coder number that starts or ends with "Z", or that is exactly "00". A value
            // such as "Z12" or "12Z" fails.
            if (coderNumber.Left(1) == "Z" || coderNumber.Right(1) == "Z" || coderNumber.ValidateValue == "00")
                messages.Create("00F02", coderNumber);
            else
                messages.AddNotApplicableMessageKey("00F02");
        }
        //Section 01 Chart number
        public override void ChartNumber_0101(IMessages messages, string ambulatoryModuleLevel, IFieldEdit chartNumber)
        {
            // An empty chart number raises 0101; content rules are applied separately by 0102.
            if (chartNumber.ValidateValue.Length == 0)
                messages.Create("0101", chartNumber);
            else
                messages.AddNotApplicableMessageKey("0101");
        }
        public override void ChartNumber_0102(IMessages messages, string ambulatoryModuleLevel, IFieldEdit chartNumber)
        {
            // Scans each character and stops at the first alphabetic one that is not upper case.
            // Digits and punctuation never trigger it, and an empty value falls through to not
            // applicable.
            for (int i = 0; i < chartNumber.ValidateValue.Length; i++)
            {
                string c1 = chartNumber.ValidateValue.Substring(i, 1);
                // The non-short-circuit & evaluates both helper calls on every character; the
                // result equals &&.
                if (cCommonMethods.IsAlpha(c1) & (!cCommonMethods.IsUpperCase(c1)))
                {
                    messages.Create("0102", chartNumber);
                    return;
                }
            }
            messages.AddNotApplicableMessageKey("0102");
        }
        //Section 02 Health Care Number
        public override void HealthCareNumber_0201(IMessages messages, string ambulatoryModuleLevel, IFieldEdit healthCareNumber)
        {
            // Missing health care number check; value checks follow in 0202 to 0207.
            if (healthCareNumber.ValidateValue.Length == 0)
                messages.Create("0201", healthCareNumber);
            else
                messages.AddNotApplicableMessageKey("0201");
        }
        public override void HealthCareNumber_0202(IMessages messages, string ambulatoryModuleLevel, IFieldEdit healthCareNumber)
        {
            // Only one-character values are tested, and any single character other than 0, 1 or 9
            // fails. Example: "5" raises 0202, while "5123" is not checked here.
            if (healthCareNumber.ValidateValue.Length == 1 && healthCareNumber.ValidateValue != "0" && healthCareNumber.ValidateValue != "1"
                && healthCareNumber.ValidateValue != "9")
                messages.Create("0202", healthCareNumber);
            else
                messages.AddNotApplicableMessageKey("0202");
        }
        public override void HealthCareNumber_0205(IMessages messages, string ambulatoryModuleLevel, IFieldEdit healthCareNumber, IFieldEdit provinceIssuingHCN)
        {
            // When the issuing province is "99", the health care number must be "1" or "9". Any
            // other value, including empty, raises 0205.
            if (provinceIssuingHCN.ValidateValue == "99" && healthCareNumber.ValidateValue != "1" && healthCareNumber.ValidateValue != "9")
                messages.Create("0205", healthCareNumber, provinceIssuingHCN);
            else
                messages.AddNotApplicableMessageKey("0205");
        }
        public override void HealthCareNumber_0206(IMessages messages, string ambulatoryModuleLevel, IFieldEdit healthCareNumber)
        {
            // Same lower-case scan as the chart number check, applied to the health care number.
            for (int i = 0; i < healthCareNumber.ValidateValue.Length; i++)
            {
                string c1 = healthCareNumber.ValidateValue.Substring(i, 1);
                if (cCommonMethods.IsAlpha(c1) & (!cCommonMethods.IsUpperCase(c1)))
                {
                    messages.Create("0206", healthCareNumber);
                    return;
                }
            }
            messages.AddNotApplicableMessageKey("0206");
        }
        public override void HealthCareNumber_0207(IMessages messages, string ambulatoryModuleLevel,
            IFieldEdit healthCareNumber, IFieldEdit provinceIssuingHCN, IFieldEdit reportingProvince)
        {
            // The key defaults to "0207" for issuing provinces without their own variant, such as
            // QC, CA or 99. It is not used to pick which validation runs.
            string msgKey = "0207";
            switch (provinceIssuingHCN.ValidateValue)
            {
                case "ON":
                    msgKey = "0207ON"; break;
                case "BC":
                    msgKey = "0207BC"; break;
                case "NS":
                    msgKey = "0207NS"; break;
                case "AB":
                    msgKey = "0207AB"; break;
                case "SK":
                    msgKey = "0207SK"; break;
                case "YT":
                    msgKey = "0207YT"; break;
                case "PE":
                    msgKey = "0207PE"; break;
                case "NT":
                    msgKey = "0207NT"; break;
                case "NU":
                    msgKey = "0207NU"; break;
                case "MB":
                    msgKey = "0207MB"; break;
                case "NL":
                    msgKey = "0207NL"; break;
                case "NB":
                    msgKey = "0207NB"; break;
            }
            // The chosen key only labels the message; Check_0207 applies the same conditions to
            // every province.
            Check_0207(messages, msgKey, healthCareNumber, provinceIssuingHCN, reportingProvince);
        }
        private void Check_0207(IMessages messages, string msgKey,
            IFieldEdit healthCareNumber, IFieldEdit provinceIssuingHCN, IFieldEdit reportingProvince)
        {
            // Both province values are upper-cased, so case differences count as a match. An empty
            // number or "1" is skipped. Otherwise cHealthCareNumberProvincialValidations decides,
            // using the issuing province.
            if (reportingProvince.ValidateValue.ToUpper() != provinceIssuingHCN.ValidateValue.ToUpper()
                && healthCareNumber.ValidateValue.Length > 0 &&  healthCareNumber.ValidateValue != "1"
                && !cHealthCareNumberProvincialValidations.Execute(healthCareNumber.ValidateValue, provinceIssuingHCN.ValidateValue))
                messages.Create("0207", msgKey, "", 0, healthCareNumber, provinceIssuingHCN, reportingProvince);
            else
                messages.AddNotApplicableMessageKey(msgKey);
        }
        public override void HCNVersion_ZENNEVIK(IMessages messages, IFieldEdit hcnVersion, IFieldEdit provinceIssuingHCN)
        {
            // A version code that is non-blank after trimming is accepted only when the issuing
            // province is "ON". The message is attached to the province field.
            if (hcnVersion.ValidateValue.Trim().Length > 0 && provinceIssuingHCN.ValidateValue != "ON")
                messages.Create("ZENROZO20HCV", provinceIssuingHCN);
            else
                messages.AddNotApplicableMessageKey("ZENROZO20HCV");
        }

        /// <summary>
        /// Reads both fields from the module by element code at occurrence 1 instead of receiving
        /// them as parameters.
        /// </summary>
        public override void HCNVersion_ZENNEVIK_0_1(IMessages messages, IModule module)
        {
            IFieldElement feProvinceIssuingHCN = module.GetFieldElement("FK30102", 1);
            IFieldElement feHCNVersion = module.GetFieldElement("FK30103", 1);
            // The three nested conditions are equivalent to a single "and". The message is created
            // only when the province is "0" or "1" and the version is non-blank.
            if (feProvinceIssuingHCN.ValidateValue.Length > 0)
                if (feProvinceIssuingHCN.ValidateValue == "0" || feProvinceIssuingHCN.ValidateValue == "1")
                    if (feHCNVersion.ValidateValue.Trim().Length > 0)
                    {
                        messages.Create("ZENNEVIK_0_1", feHCNVersion);
                        return;
                    }
            messages.AddNotApplicableMessageKey("ZENNEVIK_0_1");
        }

        //Section 03 Province issuing HCN
        public override void ProvinceIssuingHCN_0301(IMessages messages, string ambulatoryModuleLevel, IFieldEdit provinceIssuingHCN)
        {
            // Empty issuing province raises 0301.
            if (provinceIssuingHCN.ValidateValue.Length == 0)
                messages.Create("0301", provinceIssuingHCN);
            else
                messages.AddNotApplicableMessageKey("0301");
        }
        public override void ProvinceIssuingHCN_0302(IMessages messages, string ambulatoryModuleLevel, IFieldEdit provinceIssuingHCN)

        {
            // This list adds CA and 99 to the province codes. An empty value is not in the set, so
            // an empty province raises 0302 in addition to 0301.
            HashSet<string> provinces = new HashSet<string>()
            { "NT","NU","YT","NL","PE","NS","NB","QC","ON","MB","SK","AB","BC","CA","99"};
            if (!provinces.Contains(provinceIssuingHCN.ValidateValue))
                messages.Create("0302", provinceIssuingHCN);
            else
                messages.AddNotApplicableMessageKey("0302");
        }
        public override void ProvinceIssuingHCN_0303(IMessages messages, string ambulatoryModuleLevel, IFieldEdit provinceIssuingHCN)
        {
            // Lower-case scan for the issuing province; a lower-case code such as "on" also fails
            // 0302, because the set lookup is case-sensitive.
            for (int i = 0; i < provinceIssuingHCN.ValidateValue.Length; i++)
            {
                string c1 = provinceIssuingHCN.ValidateValue.Substring(i, 1);
                if (cCommonMethods.IsAlpha(c1) & (!cCommonMethods.IsUpperCase(c1)))
                {
                    messages.Create("0303", provinceIssuingHCN);
                    return;
                }
            }
            messages.AddNotApplicableMessageKey("0303");
        }
        public override void ProvinceIssuingHCN_0304(IMessages messages, string ambulatoryModuleLevel,
            IFieldEdit provinceIssuingHCN, IFieldEdit reportingFacility, IFieldEdit responsibiliyForPayment)
        {
            // Applies only when responsibility for payment is "03". The first character of the
            // reporting facility is the province digit or letter checked by the helper.
            if (responsibiliyForPayment.ValidateValue.ToString() == "03" && CheckProvinceIssuingHCN(provinceIssuingHCN.ValidateValue, reportingFacility.Left(1)))
                messages.Create("0304", provinceIssuingHCN, reportingFacility, responsibiliyForPayment);
            else
                messages.AddNotApplicableMessageKey("0304");
        }
        /// <summary>
        /// Returns false only when a listed province is paired with the wrong facility leading
        /// character. Unlisted codes such as CA, 99 or empty return true. Examples: ON with "5"
        /// gives true, ON with "4" gives false, and NT with "n" gives true through ToUpper.
        /// </summary>
        private bool CheckProvinceIssuingHCN(string provinceIssuingHCN, string reportingProvince)
        {
            if ((provinceIssuingHCN == "NL" && reportingProvince != "0") 
                || (provinceIssuingHCN == "PE" && reportingProvince != "1")
                || (provinceIssuingHCN == "NS" && reportingProvince != "2") 
                || (provinceIssuingHCN == "NB" && reportingProvince != "3")
                || (provinceIssuingHCN == "QC" && reportingProvince != "4") 
                || (provinceIssuingHCN == "ON" && reportingProvince != "5")
                || (provinceIssuingHCN == "MB" && reportingProvince != "6") 
                || (provinceIssuingHCN == "SK" && reportingProvince != "7")
                || (provinceIssuingHCN == "AB" && reportingProvince != "8") 
                || (provinceIssuingHCN == "BC" && reportingProvince != "9")
                || (provinceIssuingHCN == "NT" && reportingProvince.ToUpper() != "N") 
                || (provinceIssuingHCN == "YT" && reportingProvince.ToUpper() != "Y")
                || (provinceIssuingHCN == "NU" && reportingProvince.ToUpper() != "V"))

                return false;
            return true;
        }
        //Section 04: Responsibility For Payment
        public override void ResponsibiliyForPayment_0401(IMessages messages, string ambulatoryModuleLevel, IFieldEdit responsibiliyForPayment, IFieldEdit healthCareNumber)
        {
            // Skipped for CLT records and when the health care number is "9"; otherwise an empty
            // payment code raises 0401.
            if (ambulatoryModuleLevel != "CLT" && responsibiliyForPayment.ValidateValue.Length == 0 && healthCareNumber.ValidateValue != "9")
                messages.Create("0401", responsibiliyForPayment, healthCareNumber);
            else
                messages.AddNotApplicableMessageKey("0401");
        }
        public override void ResponsibilityForPayment_0402(IMessages messages, string ambulatoryModuleLevel, IFieldEdit responsibiliyForPayment)
        {
            HashSet<string> validResponsibilityForPayment = new HashSet<string>() { "01", "02", "03", "04", "05", "06", "07", "08" };
            string responsibilityForPayment = responsibiliyForPayment.ValidateValue;
            // Empty values are left to 0401; any other code outside 01 to 08 fails, and single
            // digits such as "1" are not accepted.
            if (responsibilityForPayment.Length > 0 && !validResponsibilityForPayment.Contains(responsibilityForPayment))
                messages.Create("0402", responsibiliyForPayment);
            else
                messages.AddNotApplicableMessageKey("0402");

        }
        //Section 05 Postal Code
        public override void PostalCode_0501(IMessages messages, string ambulatoryModuleLevel, IFieldEdit postalCode)
        {
            // Empty postal code raises 0501; format is checked in 0502 and 0505.
            if (postalCode.ValidateValue.Length == 0)
                messages.Create("0501", postalCode);
            else
                messages.AddNotApplicableMessageKey("0501");
        }
        public override void PostalCode_0502(IMessages messages, string ambulatoryModuleLevel, IFieldEdit postalCode)
        {
            // A true value here means the message is raised, not that the format is valid.
            bool validFormat = false;
            string value = postalCode.ValidateValue;
            int length = value.Length;

            // Skip empty value
            if (length > 0)
            {
                // Check allowed lengths (2 or 6 characters)
                if (length == 2 || length == 6)
                {
                    // Two-character values pass this edit untouched and are checked against the
                    // code list in 0505.
                    if (length == 6)
                    {
                        // Example: "K1A0B1" passes because K is an allowed letter and letters and
                        // digits alternate. "D1A0B1" fails on its first letter, and "K1A0BB" fails
                        // on its last character.
                        char c1 = value[0];
                        // First character: not in invalid list, is a letter
                        // Second character: digit, third: letter, fourth: digit, fifth: letter, sixth: digit
                        if ("DFIOQUWZ".IndexOf(c1) >= 0 || !char.IsLetter(c1) ||
                            !char.IsDigit(value[1]) || !char.IsLetter(value[2]) ||
                            !char.IsDigit(value[3]) || !char.IsLetter(value[4]) ||
                            !char.IsDigit(value[5]))
                        {
                            validFormat = true;
                        }
                    }
                }
                else
                {
                    // Any non-empty length other than 2 or 6 is flagged. Example: "K1A 0B1" has
                    // seven characters, so it fails.
                    validFormat = true;
                }
            }

            if (validFormat)
                messages.Create("0502", postalCode);
            else
                messages.AddNotApplicableMessageKey("0502");
        }
        public override void PostalCode_0505(IMessages messages, string ambulatoryModuleLevel, IFieldEdit postalCode)
        {
            HashSet<string> provinces = new HashSet<string>
            { "NL","NS","NB","PE","QC","ON","MB","SK","AB","BC","YT","NT","NU",
                "US","AL","AK","AZ","AR","CA","CO","CT","DE","DC","FL","GA","HI","ID","IL","IN","IA",
                "KS","KY","LA","ME","MI","MD","MA","MN","MS","MO","MT","NE","NV","NH","NJ",
                "NM","NY","NC","ND","OH","OK","OR","PA","RI","SC","SD","TN","TX",
                "UT","VT","VA","WA","WV","WI","WY","OC","XX","99"};
            // Only one- or two-character values are tested against this list of province, state
            // and special codes. Example: "ZZ" fails, while "ON" and "XX" pass.
            if (postalCode.ValidateValue.Length > 0 && postalCode.ValidateValue.Length < 3 && !provinces.Contains(postalCode.ValidateValue))
                messages.Create("0505", postalCode);
            else
                messages.AddNotApplicableMessageKey("0505");
        }
        public override void PostalCode_0506(IMessages messages, string ambulatoryModuleLevel, IFieldEdit postalCode, IFieldEdit residenceType)
        {
            // The upper-casing lets "xx" count as well. With that code, a residence type must be
            // empty or "3".
            if (postalCode.ValidateValue.ToUpper() == "XX" && residenceType.ValidateValue.Length != 0 && residenceType.ValidateValue != "3")
                messages.Create("0506", residenceType, postalCode);
            else
                messages.AddNotApplicableMessageKey("0506");
        }
        public override void PostalCode_0507(IMessages messages, string ambulatoryModuleLevel, IFieldEdit postalCode)
        {
            // Lower-case scan over the postal code, so "k1a0b1" is rejected even though 0502 may
            // accept it.
            for (int i = 0; i < postalCode.ValidateValue.Length; i++)
            {
                string c1 = postalCode.ValidateValue.Substring(i, 1);
                if (cCommonMethods.IsAlpha(c1) & (!cCommonMethods.IsUpperCase(c1)))
                {
                    messages.Create("0507", postalCode);
                    return;
                }
            }
            messages.AddNotApplicableMessageKey("0507");
        }
        //Section 06 Residence Code
        public override void ResidenceCode_0601(IMessages messages, string ambulatoryModuleLevel, IFieldEdit residenceCode, IFieldEdit reportingProvince)
        {
            // Residence code is required only when the reporting province is one of these six.
            HashSet<string> provinces = new HashSet<string>
            { "NL","NS","NB","ON","NT","NU"};
            // CLT records are exempt; the province comparison is case-sensitive.
            if (ambulatoryModuleLevel != "CLT" && provinces.Contains(reportingProvince.ValidateValue) && residenceCode.ValidateValue.Length == 0)
                messages.Create("0601", residenceCode, reportingProvince);
            else
                messages.AddNotApplicableMessageKey("0601");
        }

        public override void ResidenceCode_0604(IMessages messages, string ambulatoryModuleLevel, IFieldEdit residenceCode)
        {
            // Lower-case scan applied to the residence code.
            for (int i = 0; i < residenceCode.ValidateValue.Length; i++)
            {
                string c1 = residenceCode.ValidateValue.Substring(i, 1);
                if (cCommonMethods.IsAlpha(c1) & (!cCommonMethods.IsUpperCase(c1)))
                {
                    messages.Create("0604", residenceCode);
                    return;
                }
            }
            messages.AddNotApplicableMessageKey("0604");
        }
        //Section 07 Gender
        public override void Gender_0701(IMessages messages, string ambulatoryModuleLevel, IFieldEdit gender)
        {
            // Empty gender raises 0701.
            if (gender.ValidateValue.Length == 0)
                messages.Create("0701", gender);
            else
                messages.AddNotApplicableMessageKey("0701");
        }

        public override void Gender_0702(IMessages messages, string ambulatoryModuleLevel, IFieldEdit gender)
        {
            HashSet<string> validGender = new HashSet<string>()
            { "M", "F", "O", "U"};
            // Values outside M, F, O and U fail; empty values are left to 0701.
            if (gender.ValidateValue.Length > 0 && !validGender.Contains(gender.ValidateValue))
                messages.Create("0702", gender);
            else
                messages.AddNotApplicableMessageKey("0702");
        }

        public override void Gender_0703(IMessages messages, string ambulatoryModuleLevel, IFieldEdit gender)
        {
            // The length guard is redundant with the loop bound; an empty value reaches not
            // applicable either way.
            if (gender.ValidateValue.Length > 0)
            {
                for (int i = 0; i < gender.ValidateValue.Length; i++)
                {
                    string c1 = gender.ValidateValue.Substring(i, 1);
                    if (cCommonMethods.IsAlpha(c1) & (!cCommonMethods.IsUpperCase(c1)))
                    {
                        messages.Create("0703", gender);
                        return;
                    }
                }
            }
            messages.AddNotApplicableMessageKey("0703");
        }
        //Section 08 Birth Date, 09 Birth Date is Estimated, 
        public override void BirthDate_0801(IMessages messages, string ambulatoryModuleLevel, IFieldEdit birthDate)
        {
            // Empty birth date raises 0801.
            if (birthDate.ValidateValue.Length == 0)
                messages.Create("0801", birthDate);
            else
                messages.AddNotApplicableMessageKey("0801");
        }
        public override void BirthDate_0802(IMessages messages, string ambulatoryModuleLevel, IFieldEdit birthDate)
        {
            // Validity, including the unknown-date form, is decided entirely by
            // cCommonMethods.IsDateValidOrUnknown.
            if (!cCommonMethods.IsDateValidOrUnknown(birthDate.ValidateValue))
                messages.Create("0802", birthDate);
            else
                messages.AddNotApplicableMessageKey("0802");
        }
        public override void BirthDate_0805(IMessages messages, string ambulatoryModuleLevel, IFieldEdit birthDate, IFieldEdit registrationDate)
        {
            // Raises 0805 when DateDiffCompare returns a negative result for the birth date
            // against the registration date.
            if (cCommonMethods.DateDiffCompare(birthDate.ValidateValue, registrationDate.ValidateValue) < 0)
                messages.Create("0805", birthDate, registrationDate);
            else
                messages.AddNotApplicableMessageKey("0805");
        }
        public override void BirthDate_0806(IMessages messages, string ambulatoryModuleLevel, string ageYear, IFieldEdit birthDate, IFieldEdit registrationDate)
        {
            // The age arrives already computed as a string. Only values above 130 fail, so exactly
            // 130 passes.
            if (cCommonMethods.ParseLong(ageYear) > 130L)
                messages.Create("0806", birthDate, registrationDate);
            else
                messages.AddNotApplicableMessageKey("0806");
        }
        public override void BirthDateIsEstimated_0902(IMessages messages, string ambulatoryModuleLevel, IFieldEdit birthDateIsEstimated)
        {
            // The estimated flag may only be empty or "Y"; "N" or a lower-case "y" fails.
            if (birthDateIsEstimated.ValidateValue.Length != 0 && birthDateIsEstimated.ValidateValue != "Y")
                messages.Create("0902", birthDateIsEstimated);
            else
                messages.AddNotApplicableMessageKey("0902");

        }
        public override void BirthDateIsEstimated_0903(IMessages messages, string ambulatoryModuleLevel, IFieldEdit birthDateIsEstimated)
        {
            // Lower-case scan applied to the birth-date-estimated flag.
            for (int i = 0; i < birthDateIsEstimated.ValidateValue.Length; i++)
            {
                string c1 = birthDateIsEstimated.ValidateValue.Substring(i, 1);
                if (cCommonMethods.IsAlpha(c1) & (!cCommonMethods.IsUpperCase(c1)))
                {
                    messages.Create("0903", birthDateIsEstimated);
                    return;
                }
            }
            messages.AddNotApplicableMessageKey("0903");

        }
        public override void BirthDateIsEstimated_0904(IMessages messages, string ambulatoryModuleLevel,
            IFieldEdit birthDateIsEstimated, IFieldEdit birthDate)
        {
            // The flag must be empty when the birth date has this exact stored value; the string
            // comparison is literal.
            if (birthDate.ValidateValue == "9999/09/01" && birthDateIsEstimated.ValidateValue.Length != 0)
                messages.Create("0904", birthDateIsEstimated, birthDate);
            else
                messages.AddNotApplicableMessageKey("0904");

        }
        public override void AmbulatoryRegistrationNumber_1101(IMessages messages, string ambulatoryModuleLevel, IFieldEdit ambulatoryRegistrationNumber, IFieldEdit registrationEncounterSequenceNumber)
        {
            // A registration number is required only when an encounter sequence number is present.
            if (registrationEncounterSequenceNumber.ValidateValue.Length != 0 && ambulatoryRegistrationNumber.ValidateValue.Length == 0)
                messages.Create("1101", ambulatoryRegistrationNumber, registrationEncounterSequenceNumber);
            else
                messages.AddNotApplicableMessageKey("1101");
        }
    }
}
