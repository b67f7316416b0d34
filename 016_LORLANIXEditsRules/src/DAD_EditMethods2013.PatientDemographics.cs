/*
 * Checks patient demographic and admission fields against edit rules, each one a public override
 * that reads the ValidateValue strings of its IFieldEdit arguments and reports to IMessages. Every
 * rule method ends by calling either messages.Create with its rule key and the fields involved, or
 * AddNotApplicableMessageKey with the same key, so each call records one outcome. The 03 01 52
 * family repeats one pattern per issuing province: a gate through Check_None_HCN_9_EntryCode_S,
 * then an out-of-province test, then the provincial validator, reported under a key carrying the
 * province suffix. Date comparison rules test with cCommonMethods.IsDate before calling
 * ParseDateTime, and the two payment-code rules share the private CheckProvinceIssuingHCN test.
 */
using System;
using System.Collections.Generic;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public partial class DAD_EditMethods2013 : DAD_EditMethodsBase
    {

        /// <summary>
        /// Flags an NL-issued health care number, reported by another province, that the provincial
        /// validator rejects. Example: submitting "ON", issuing "nl", and an HCN that fails Execute
        /// leads to Create under key "03 01 52NL"; the same HCN submitted by "NL" itself never
        /// reaches the validator and gets the not-applicable key.
        /// </summary>
        public override void HealthCareNumberNL_03_01_52(IMessages messages, string submittingProvince, IFieldEdit healthCareNumber, IFieldEdit provinceIssuingHCN, IFieldEdit entryCode)
        {
            bool fError = false;

            if (Check_None_HCN_9_EntryCode_S(healthCareNumber, entryCode))                      // Entry Code = "S" -or- Health Care Number NOT = "1", "9", ""
            {
                // Both province codes are upper-cased before they are compared, so "nl" and "NL"
                // count as the same province; the HCN is compared as written.
                if (provinceIssuingHCN.ValidateValue.ToUpper() == "NL" &&                       // Province Issuing = "NL"
                    submittingProvince.ToUpper() != provinceIssuingHCN.ValidateValue.ToUpper() &&   // Province Issuing NOT = Submitting 
                    healthCareNumber.ValidateValue != "1") 
                
                {                  // HCN NOT = "1" 
                    // Execute receives the raw HCN and the issuing province and returns false for
                    // a number it rejects; only that false result sets fError.
                    if (!cHealthCareNumberProvincialValidations.Execute(healthCareNumber.ValidateValue, provinceIssuingHCN.ValidateValue))
                        fError = true;
                }
            }

            // fError stays false on every skipped branch, so any gate that fails leads to the
            // not-applicable key rather than an error.
            if (fError)
            {
                // Province is appended to the 03 01 52 message key
                messages.Create("03 01 52", "03 01 52NL", "", 0, healthCareNumber, provinceIssuingHCN);
            }
            else
                messages.AddNotApplicableMessageKey("03 01 52NL");
        }
        /// <summary>
        /// Same steps as the NL rule, with "QC" as the issuing province and "03 01 52QC" as the
        /// key.
        /// </summary>
        public override void HealthCareNumberQC_03_01_52(IMessages messages, string submittingProvince, IFieldEdit healthCareNumber, IFieldEdit provinceIssuingHCN, IFieldEdit entryCode)
        {
            bool fError = false;

            if (Check_None_HCN_9_EntryCode_S(healthCareNumber, entryCode))                      // Entry Code = "S" -or- Health Care Number NOT = "1", "9", ""
            {
                if (provinceIssuingHCN.ValidateValue.ToUpper() == "QC" &&                       // Province Issuing = "QC"
                    submittingProvince.ToUpper() != provinceIssuingHCN.ValidateValue.ToUpper() &&   // Province Issuing NOT = Submitting 
                    healthCareNumber.ValidateValue != "1")  // HCN NOT = "1"
                {   
                    if (!cHealthCareNumberProvincialValidations.Execute(healthCareNumber.ValidateValue, provinceIssuingHCN.ValidateValue))
                        fError = true;
                }
            }

            if (fError)
            {
                messages.Create("03 01 52", "03 01 52QC", "", 0, healthCareNumber, provinceIssuingHCN);
            }
            else
                messages.AddNotApplicableMessageKey("03 01 52QC");
        }
        /// <summary>
        /// Same steps as the NL rule for issuing province "NS", reported under "03 01 52NS".
        /// </summary>
        public override void HealthCareNumberNS_03_01_52(IMessages messages, string submittingProvince, IFieldEdit healthCareNumber, IFieldEdit provinceIssuingHCN, IFieldEdit entryCode)
        {
            bool fError = false;

            if (Check_None_HCN_9_EntryCode_S(healthCareNumber, entryCode))                      // Entry Code = "S" -or- Health Care Number NOT = "1", "9", ""
            {
                if (provinceIssuingHCN.ValidateValue.ToUpper() == "NS" &&                       // Province Issuing = "NS"
                    submittingProvince.ToUpper() != provinceIssuingHCN.ValidateValue.ToUpper() &&    // Province Issuing NOT = Submitting 
                    healthCareNumber.ValidateValue != "1")
                {  // HCN NOT = "1"

                    if (!cHealthCareNumberProvincialValidations.Execute(healthCareNumber.ValidateValue, provinceIssuingHCN.ValidateValue))
                        fError = true;
                }
            }

            if (fError)
            {
                messages.Create("03 01 52", "03 01 52NS", "", 0, healthCareNumber, provinceIssuingHCN);
            }
            else
                messages.AddNotApplicableMessageKey("03 01 52NS");
        }
        /// <summary>
        /// Handles three issuing provinces in one rule: any of NB, SK or AB passes the province
        /// test, then the out-of-province and HCN tests apply as in the single-province rules.
        /// </summary>
        public override void HealthCareNumberNB_SK_AB_03_01_52(IMessages messages, string submittingProvince, IFieldEdit healthCareNumber, IFieldEdit provinceIssuingHCN, IFieldEdit entryCode)
        {
            bool fError = false;

            if (Check_None_HCN_9_EntryCode_S(healthCareNumber, entryCode))                      // Entry Code = "S" -or- Health Care Number NOT = "1", "9", ""
            {
                if (provinceIssuingHCN.ValidateValue.ToUpper() == "NB" ||                       // Province Issuing = "NB"
                    provinceIssuingHCN.ValidateValue.ToUpper() == "SK" ||                       // Province Issuing = "SK"
                    provinceIssuingHCN.ValidateValue.ToUpper() == "AB")                         // Province Issuing = "AB"
                {
                    if (submittingProvince.ToUpper() != provinceIssuingHCN.ValidateValue.ToUpper() &&   // Province Issuing NOT = Submitting 
                        healthCareNumber.ValidateValue != "1")
                    {  // HCN NOT = "1"
                        if (!cHealthCareNumberProvincialValidations.Execute(healthCareNumber.ValidateValue, provinceIssuingHCN.ValidateValue))
                            fError = true;
                    }
                }
            }

            if (fError)
            {
                // All three provinces share the single key "03 01 52NB", so an SK or AB failure is
                // reported under the NB suffix.
                messages.Create("03 01 52", "03 01 52NB", "", 0, healthCareNumber, provinceIssuingHCN);
            }
            else
                messages.AddNotApplicableMessageKey("03 01 52NB");
        }
        /// <summary>
        /// Adds a length rule for ON: after trimming, the HCN must be 10 or 12 characters long, and
        /// only then is Execute called, because || stops at the first true test. Example:
        /// "123456789" trims to 9 characters and is flagged without reaching the validator; a
        /// 10-character value still has to pass Execute.
        /// </summary>
        public override void HealthCareNumberON_03_01_52(IMessages messages, string submittingProvince, IFieldEdit healthCareNumber, IFieldEdit provinceIssuingHCN, IFieldEdit entryCode)
        {
            bool fError = false;

            if (Check_None_HCN_9_EntryCode_S(healthCareNumber, entryCode))                      // Entry Code = "S" -or- Health Care Number NOT = "1", "9", ""
            {
                if (provinceIssuingHCN.ValidateValue.ToUpper() == "ON" &&                       // Province Issuing = "ON"
                    submittingProvince.ToUpper() != provinceIssuingHCN.ValidateValue.ToUpper() &&   // Province Issuing NOT = Submitting 
                    healthCareNumber.ValidateValue != "1")
                {  // HCN NOT = "1"

                    // HCN must be 12 characters OR 10 digits, re Job#:9240
                    if ((healthCareNumber.ValidateValue.Trim().Length != 10 && healthCareNumber.ValidateValue.Trim().Length != 12) ||
                        !cHealthCareNumberProvincialValidations.Execute(healthCareNumber.ValidateValue, provinceIssuingHCN.ValidateValue))
                        fError = true;
                }
            }

            if (fError)
            {
                messages.Create("03 01 52", "03 01 52ON", "", 0, healthCareNumber, provinceIssuingHCN);
            }
            else
                messages.AddNotApplicableMessageKey("03 01 52ON");
        }
        public override void HealthCareNumberBC_03_01_52(IMessages messages, string submittingProvince, IFieldEdit healthCareNumber, IFieldEdit provinceIssuingHCN, IFieldEdit entryCode)
        {
            bool fError = false;

            if (Check_None_HCN_9_EntryCode_S(healthCareNumber, entryCode))                      // Entry Code = "S" -or- Health Care Number NOT = "1", "9", ""
            {
                if (provinceIssuingHCN.ValidateValue.ToUpper() == "BC" &&                       // Province Issuing = "BC"
                    submittingProvince.ToUpper() != provinceIssuingHCN.ValidateValue.ToUpper() &&   // Province Issuing NOT = Submitting 
                    healthCareNumber.ValidateValue != "1")  // HCN NOT = "1"
                {
                    if (!cHealthCareNumberProvincialValidations.Execute(healthCareNumber.ValidateValue, provinceIssuingHCN.ValidateValue))
                        fError = true;
                }
            }

            if (fError)
            {
                messages.Create("03 01 52", "03 01 52BC", "", 0, healthCareNumber, provinceIssuingHCN);
            }
            else
                messages.AddNotApplicableMessageKey("03 01 52BC");
        }
        /// <summary>
        /// YT and NU share this rule and the key "03 01 52YT", with the same nested tests as the
        /// NB/SK/AB rule.
        /// </summary>
        public override void HealthCareNumberYT_NU_03_01_52(IMessages messages, string submittingProvince, IFieldEdit healthCareNumber, IFieldEdit provinceIssuingHCN, IFieldEdit entryCode)
        {
            bool fError = false;

            if (Check_None_HCN_9_EntryCode_S(healthCareNumber, entryCode))                      // Entry Code = "S" -or- Health Care Number NOT = "1", "9", ""
            {
                if (provinceIssuingHCN.ValidateValue.ToUpper() == "YT" ||                       // Province Issuing = "YT"
                    provinceIssuingHCN.ValidateValue.ToUpper() == "NU")                         // Province Issuing = "NU"
                {
                    if (submittingProvince.ToUpper() != provinceIssuingHCN.ValidateValue.ToUpper() &&   // Province Issuing NOT = Submitting 
                        healthCareNumber.ValidateValue != "1")
                    {// HCN NOT = "1"
                        if (!cHealthCareNumberProvincialValidations.Execute(healthCareNumber.ValidateValue, provinceIssuingHCN.ValidateValue))
                            fError = true;
                    }
                }
            }

            if (fError)
            {
                messages.Create("03 01 52", "03 01 52YT", "", 0, healthCareNumber, provinceIssuingHCN);
            }
            else
                messages.AddNotApplicableMessageKey("03 01 52YT");
        }
        /// <summary>
        /// Same steps as the NL rule for issuing province "MB", reported under "03 01 52MB".
        /// </summary>
        public override void HealthCareNumberMB_03_01_52(IMessages messages, string submittingProvince, IFieldEdit healthCareNumber, IFieldEdit provinceIssuingHCN, IFieldEdit entryCode)
        {
            bool fError = false;

            if (Check_None_HCN_9_EntryCode_S(healthCareNumber, entryCode))                      // Entry Code = "S" -or- Health Care Number NOT = "1", "9", ""
            {
                if (provinceIssuingHCN.ValidateValue.ToUpper() == "MB" &&                       // Province Issuing = "MB"
                    submittingProvince.ToUpper() != provinceIssuingHCN.ValidateValue.ToUpper() &&   // Province Issuing NOT = Submitting 
                    healthCareNumber.ValidateValue != "1")
                {      // HCN NOT = "1"
                    if (!cHealthCareNumberProvincialValidations.Execute(healthCareNumber.ValidateValue, provinceIssuingHCN.ValidateValue))
                        fError = true;
                }
            }

            if (fError)
            {
                messages.Create("03 01 52", "03 01 52MB", "", 0, healthCareNumber, provinceIssuingHCN);
            }
            else
                messages.AddNotApplicableMessageKey("03 01 52MB");
        }
        /// <summary>
        /// Same gates as the provincial rules for issuing province "CA", reported under "03 01
        /// 52CA". The inner test is an exact string comparison, so a value such as " 0" with a
        /// leading space does not match and passes.
        /// </summary>
        public override void HealthCareNumberCA_03_01_52(IMessages messages, string submittingProvince, IFieldEdit healthCareNumber, IFieldEdit provinceIssuingHCN, IFieldEdit entryCode)
        {
            bool fError = false;

            if (Check_None_HCN_9_EntryCode_S(healthCareNumber, entryCode))                      // Entry Code = "S" -or- Health Care Number NOT = "1", "9", ""
            {
                if (provinceIssuingHCN.ValidateValue.ToUpper() == "CA" &&                       // Province Issuing = "CA"
                    submittingProvince.ToUpper() != provinceIssuingHCN.ValidateValue.ToUpper() &&   // Province Issuing NOT = Submitting 
                    healthCareNumber.ValidateValue != "1")
                {  // HCN NOT = "1"

                    // The federal HCN format is not validated, only HCN = "0" is flagged
                    if (healthCareNumber.ValidateValue == "0")
                        fError = true;
                }
            }

            if (fError)
            {
                messages.Create("03 01 52", "03 01 52CA", "", 0, healthCareNumber, provinceIssuingHCN);
            }
            else
                messages.AddNotApplicableMessageKey("03 01 52CA");
        }

        /// <summary>
        /// An HCN of "8" is accepted only with admit category "R" in any case. With any other
        /// category, including a blank one, the rule fires. Example: HCN "8" with category "S" is
        /// an error.
        /// </summary>
        public override void HealthCareNumber_03_01_05_D(IMessages messages, IFieldEdit healthCareNumber, IFieldEdit admitCategory)
        {
            if (admitCategory.ValidateValue.ToUpper() != "R" && healthCareNumber.ValidateValue == "8")
                messages.Create("03 01 05D", healthCareNumber, admitCategory);
            else
                messages.AddNotApplicableMessageKey("03 01 05D");
        }
        /// <summary>
        /// Applies only when the institution number does not start with "6" and the admit category
        /// is "R". Such a record must carry province "99" and HCN "8" together, so matching just
        /// one of them is still an error. Example: province "99" with HCN "123" fires; "99" with
        /// "8" is not applicable. Both comparisons are exact, with no upper-casing or trimming.
        /// </summary>
        public override void HealthCareNumber_AdmitCategory(IMessages messages, IFieldEdit healthCareNumber, IFieldEdit provinceIssuingHCN, IFieldEdit institutionNumber, IFieldEdit admitCategory)
        {
            if (institutionNumber.Left(1) != "6" && admitCategory.ValidateValue.ToUpper() == "R")
            {
                if (provinceIssuingHCN.ValidateValue != "99" || healthCareNumber.ValidateValue != "8") // This is for Out Of Canada
                    messages.Create("HCN_8", healthCareNumber, provinceIssuingHCN, admitCategory);
                else
                    messages.AddNotApplicableMessageKey("HCN_8");
            }
            else
                messages.AddNotApplicableMessageKey("HCN_8");
        }

        /// <summary>
        /// Fires when the HCN is exactly "0" or "1" yet a version value is present. The version is
        /// trimmed first, so a version made only of spaces counts as empty. Only hcnVersion is
        /// attached to the message.
        /// </summary>
        public override void HCNVersion_ZENNEVIK_0_1(IMessages messages, IFieldEdit hcn, IFieldEdit hcnVersion)
        {
            if (hcn.ValidateValue.Length > 0 &&
                (hcn.ValidateValue == "0" || hcn.ValidateValue == "1") &&
                hcnVersion.ValidateValue.Trim().Length > 0)
                messages.Create("ZENNEVIK_0_1", hcnVersion);
            else
                messages.AddNotApplicableMessageKey("ZENNEVIK_0_1");
        }

        /// <summary>
        /// An empty postal code is an error here; the format rules below all skip empty values, so
        /// this is the only check for a missing code.
        /// </summary>
        public override void PostalCode_03_02_16(IMessages messages, IFieldEdit postalCode)
        {
            if (postalCode.ValidateValue.Length == 0)
                messages.Create("03 02 16", postalCode);
            else
                messages.AddNotApplicableMessageKey("03 02 16");
        }
        public override void PostalCode_03_02_51(IMessages messages, IFieldEdit postalCode)
        {
            // Codes accepted for short postal-code entries. A HashSet<string> built without a
            // comparer uses case-sensitive ordinal equality, so "on" is not found. The set is
            // rebuilt on every call.
            var postalCodes = new HashSet<string>() { "NL", "NS", "NB", "PE", "QC", "ON", "MB", "SK", "AB", "BC", "YT", "NT", "NU", "US",
                "AL", "AK", "AZ", "AR", "CA", "CO", "CT", "DE", "DC", "FL", "GA", "HI", "ID", "IL", "IN", "IA", "KS", "KY", "LA", "ME",
                "MI", "MD", "MA", "MN", "MS", "MO", "MT", "NE", "NV", "NH", "NJ", "NM", "NY", "NC", "ND", "OH", "OK", "OR", "PA", "RI",
                "SC", "SD", "TN", "TX", "UT", "VT", "VA", "WA", "WV", "WI", "WY", "OC", "XX", "99" };
            
            // Only values of one or two characters are looked up, and longer values are left to
            // the format rules. Example: "ZZ" fires, "ON" is not applicable, and "K1A0B1" is not
            // applicable here.
            if (postalCode.ValidateValue.Length > 0 && postalCode.ValidateValue.Length < 3 && !postalCodes.Contains(postalCode.ValidateValue))
                messages.Create("03 02 51", postalCode);
            else
                messages.AddNotApplicableMessageKey("03 02 51");
        }
        /// <summary>
        /// Flags three shapes: a six-character code starting with one of the listed letters, any
        /// code of 3 to 5 characters, and a six-character code that is not in
        /// letter-digit-letter-digit-letter-digit order. Codes of one or two characters, and codes
        /// longer than six, are not flagged by this rule.
        /// </summary>
        public override void PostalCode_03_02_11(IMessages messages, IFieldEdit postalCode)
        {
            Boolean fError = false;

            if (postalCode.ValidateValue.Length > 0)
            {
                // With no braces, this if governs only the switch. The switch compares the first
                // character exactly, so a lower-case "d" matches no case.
                if (postalCode.ValidateValue.Length == 6)
                    switch (postalCode.Left(1))
                    {
                        // Letters not listed in the switch fall through, since there is no
                        // default, and leave fError as it was.
                        case "D": // Starting character = 'D'
                            fError = true;
                            break;
                        case "F": // Starting character = 'F'
                            fError = true;
                            break;
                        case "I": // Starting character = 'I'
                            fError = true;
                            break;
                        case "O": // Starting character = 'O'
                            fError = true;
                            break;
                        case "Q": // Starting character = 'Q'
                            fError = true;
                            break;
                        case "U": // Starting character = 'U'
                            fError = true;
                            break;
                        case "W": // Starting character = 'W'
                            fError = true;
                            break;
                        case "Z": // Starting character = 'Z'
                            fError = true;
                            break;
                    }

                // Example: "K1A" (3 characters) or "K1A0B" (5 characters) sets fError here,
                // whatever the characters are.
                if (postalCode.ValidateValue.Length > 2 && postalCode.ValidateValue.Length < 6)
                    fError = true;     			//  HNFV From Core

                // Example: "K1A0B1" passes every position test, while "K1A0BB" fails the
                // last-digit test. "D1A0B1" was already flagged by the switch, and later tests
                // cannot clear it because fError is never reset to false.
                if (postalCode.ValidateValue.Length == 6)
                {
                    if (!LORLANIX.Common.cCommonMethods.IsAlpha(postalCode.Left(1)) ||            // 1st char is not alpha
                        !LORLANIX.Common.cCommonMethods.IsAlpha(postalCode.SubString(2, 1)) ||    // 3rd char is not alpha
                        !LORLANIX.Common.cCommonMethods.IsAlpha(postalCode.SubString(4, 1)) ||    // 5th char is not alpha
                        !LORLANIX.Common.cCommonMethods.IsNumber(postalCode.SubString(1, 1)) ||   // 2nd char is not numeric
                        !LORLANIX.Common.cCommonMethods.IsNumber(postalCode.SubString(3, 1)) ||   // 4th char is not numeric
                        !LORLANIX.Common.cCommonMethods.IsNumber(postalCode.Right(1)))            // 6th char is not numeric
                        fError = true;
                }
            }

            if (fError)
                messages.Create("03 02 11", postalCode);
            else
                messages.AddNotApplicableMessageKey("03 02 11");
        }
        /// <summary>
        /// Only six-character codes are checked, and only their 2nd, 4th and 6th characters, which
        /// must be digits. Example: "K1AOB1" has the letter O in the 4th position and is flagged.
        /// The letter positions are left to 03 02 11, so one bad code can raise both keys.
        /// </summary>
        public override void PostalCode_03_02_06(IMessages messages, IFieldEdit postalCode)
        {
            if (postalCode.ValidateValue.Length > 0 && postalCode.ValidateValue.Length == 6)	    //	HNFV From Core
            {
                if (!LORLANIX.Common.cCommonMethods.IsNumber(postalCode.SubString(1, 1)) ||    // char 2 not numeric
                    !LORLANIX.Common.cCommonMethods.IsNumber(postalCode.SubString(3, 1)) ||    // char 4 not numeric
                    !LORLANIX.Common.cCommonMethods.IsNumber(postalCode.SubString(5, 1)))      // char 6 not numeric
                {
                    messages.Create("03 02 06", postalCode);
                }
                else
                    messages.AddNotApplicableMessageKey("03 02 06");
            }
            else
                messages.AddNotApplicableMessageKey("03 02 06");
        }

        /// <summary>
        /// Fires when a non-empty residence code ends with a space; empty codes are skipped.
        /// Example: "12 " ends in a space and is flagged, while "12" is not.
        /// </summary>
        public override void ResidenceCode_03_03_05(IMessages messages, IFieldEdit residenceCode)
        {
            if (residenceCode.ValidateValue.Length > 0 && residenceCode.Right(1) == " ")
                messages.Create("03 03 05", residenceCode);
            else
                messages.AddNotApplicableMessageKey("03 03 05");
        }

        /// <summary>
        /// Gender must be exactly one of four upper-case letters. The test is case-sensitive and
        /// has no length guard, so "m" and an empty value both fire.
        /// </summary>
        public override void Gender_03_04_05_A(IMessages messages, IFieldEdit gender)
        {
            if (gender.ValidateValue != "M" && gender.ValidateValue != "F" && gender.ValidateValue != "O" && gender.ValidateValue != "U")
                messages.Create("03 04 05A", gender);
            else
                messages.AddNotApplicableMessageKey("03 04 05A");
        }
        /// <summary>
        /// "U" is accepted only when the entry code is "S". Both values are upper-cased, so "u"
        /// with entry code "n" fires.
        /// </summary>
        public override void Gender_03_04_51(IMessages messages, IFieldEdit gender, IFieldEdit entryCode)
        {
            if (entryCode.ValidateValue.ToUpper() != "S" && gender.ValidateValue.ToUpper() == "U")
                messages.Create("03 04 51", gender, entryCode);
            else
                messages.AddNotApplicableMessageKey("03 04 51");
        }
        /// <summary>
        /// The reverse pairing: with entry code "S", gender "O" is rejected. Example: "s" and "o"
        /// fire after upper-casing.
        /// </summary>
        public override void Gender_03_04_05_B(IMessages messages, IFieldEdit gender, IFieldEdit entryCode)
        {
            if (entryCode.ValidateValue.ToUpper() == "S" && gender.ValidateValue.ToUpper() == "O")
                messages.Create("03 04 05B", gender, entryCode);
            else
                messages.AddNotApplicableMessageKey("03 04 05B");
        }

        /// <summary>
        /// Missing-value check for the issuing province. 03 05 05 below also fires on an empty
        /// value unless the institution number starts with "I".
        /// </summary>
        public override void ProvinceIssuingHCN_03_05_16(IMessages messages, IFieldEdit provinceIssuingHCN)
        {
            if (provinceIssuingHCN.ValidateValue.Length == 0)
                messages.Create("03 05 16", provinceIssuingHCN);
            else
                messages.AddNotApplicableMessageKey("03 05 16");
        }
        public override void ProvinceIssuingHCN_03_05_05(IMessages messages, IFieldEdit provinceIssuingHCN, IFieldEdit institutionNumber)
        {
            // Accepted issuing-province codes. Unlike the payment helper, this set treats "CA" and
            // "99" as valid. The lookup is exact and case-sensitive, so "on" fires.
            var provinces = new HashSet<string>() { "NT", "NU", "YT", "NL", "PE", "NS", "NB", "QC", "ON", "MB", "SK", "AB", "BC", "CA", "99" };

            // Institution numbers whose first character is "I" skip the check entirely. Example:
            // province "US" with institution "1234" fires; with "I234" it does not.
            if (institutionNumber.Left(1) != "I" && !provinces.Contains(provinceIssuingHCN.ValidateValue))
                messages.Create("03 05 05", provinceIssuingHCN, institutionNumber);
            else
                messages.AddNotApplicableMessageKey("03 05 05");
        }

        /// <summary>
        /// Returns true only when both codes are the same one of the 13 listed provinces and
        /// territories. "CA" or "99" return false even when both arguments are equal, and the
        /// comparison is exact, so "on" against "ON" is false. Example: ("ON","ON") gives true and
        /// ("QC","ON") gives false.
        /// </summary>
        private Boolean  CheckProvinceIssuingHCN(string provinceIssuingHCN, string submittingProvince)
        {
            if (provinceIssuingHCN == "NL" && submittingProvince == "NL" ||
                provinceIssuingHCN == "PE" && submittingProvince == "PE" ||
                provinceIssuingHCN == "NS" && submittingProvince == "NS" ||
                provinceIssuingHCN == "NB" && submittingProvince == "NB" ||
                provinceIssuingHCN == "QC" && submittingProvince == "QC" ||
                provinceIssuingHCN == "ON" && submittingProvince == "ON" ||
                provinceIssuingHCN == "MB" && submittingProvince == "MB" ||
                provinceIssuingHCN == "SK" && submittingProvince == "SK" ||
                provinceIssuingHCN == "AB" && submittingProvince == "AB" ||
                provinceIssuingHCN == "BC" && submittingProvince == "BC" ||
                provinceIssuingHCN == "NT" && submittingProvince == "NT" ||
                provinceIssuingHCN == "YT" && submittingProvince == "YT" ||
                provinceIssuingHCN == "NU" && submittingProvince == "NU")
                return true;

            return false;
        }
        
        /// <summary>
        /// A non-empty value must be one of the eight two-digit codes. The lookup is exact, so "1"
        /// without its leading zero and "09" both fire; an empty value is left to 03 06 16.
        /// </summary>
        public override void ResponsibilityForPayment_03_06_05_A(IMessages messages, IFieldEdit responsibilityForPayment)
        {
            var validResponsibilityForPayment = new HashSet<string>() { "01", "02", "03", "04", "05", "06", "07", "08" };

            if (responsibilityForPayment.ValidateValue.Length > 0 && !validResponsibilityForPayment.Contains(responsibilityForPayment.ValidateValue))
                messages.Create("03 06 05A", responsibilityForPayment);
            else
                messages.AddNotApplicableMessageKey("03 06 05A");
        }
        /// <summary>
        /// Code "01" requires CheckProvinceIssuingHCN to hold, meaning the card was issued by the
        /// submitting province itself. Example: submitting "ON" with issuing "QC" is an error, and
        /// issuing "99" is an error too, since the helper never matches "99". submittingProvince is
        /// passed as received, not upper-cased.
        /// </summary>
        public override void ResponsibilityForPayment_03_06_05_B(IMessages messages, string submittingProvince, IFieldEdit responsibilityForPayment, IFieldEdit provinceIssuingHCN)
        {
            if (responsibilityForPayment.ValidateValue == "01" && !CheckProvinceIssuingHCN(provinceIssuingHCN.ValidateValue, submittingProvince))
                messages.Create("03 06 05B", responsibilityForPayment, provinceIssuingHCN);
            else
                messages.AddNotApplicableMessageKey("03 06 05B");
        }
        /// <summary>
        /// The mirror of 03 06 05B: code "03" is rejected when the card's province and the
        /// submitting province match. Example: "03" with "ON"/"ON" fires, while "03" with "QC"/"ON"
        /// does not.
        /// </summary>
        public override void ResponsibilityForPayment_03_06_05_C(IMessages messages, string submittingProvince, IFieldEdit responsibilityForPayment, IFieldEdit provinceIssuingHCN)
        {
            if (responsibilityForPayment.ValidateValue == "03" && CheckProvinceIssuingHCN(provinceIssuingHCN.ValidateValue, submittingProvince))
                messages.Create("03 06 05C", responsibilityForPayment, provinceIssuingHCN);
            else
                messages.AddNotApplicableMessageKey("03 06 05C");
        }
        /// <summary>
        /// For admit categories other than "R" and "S" (compared after upper-casing), a payment
        /// code is required. An empty admit category also counts as "other" and fires if the code
        /// is blank.
        /// </summary>
        public override void ResponsibilityForPayment_03_06_16(IMessages messages, IFieldEdit responsibilityForPayment, IFieldEdit admitCategory)
        {
            if (admitCategory.ValidateValue.ToUpper() != "R" && admitCategory.ValidateValue.ToUpper() != "S" && responsibilityForPayment.ValidateValue.Length == 0)
                messages.Create("03 06 16", responsibilityForPayment, admitCategory);
            else
                messages.AddNotApplicableMessageKey("03 06 16");
        }
        /// <summary>
        /// The complement of 03 06 16: for "R" or "S" the payment code must be empty. For any
        /// record at most one of the two rules can fire.
        /// </summary>
        public override void ResponsibilityForPayment_03_06_05_D(IMessages messages, IFieldEdit responsibilityForPayment, IFieldEdit admitCategory)
        {
            if ((admitCategory.ValidateValue.ToUpper() == "R" || admitCategory.ValidateValue.ToUpper() == "S") && responsibilityForPayment.ValidateValue.Length != 0)
                messages.Create("03 06 05D", responsibilityForPayment, admitCategory);
             else
                messages.AddNotApplicableMessageKey("03 06 05D");
        }

        /// <summary>
        /// Fires when IsDateValidOrUnknown returns false for the raw birth-date string; the
        /// birth-date comparison rules below use IsDate instead.
        /// </summary>
        public override void BirthDate_03_08_01(IMessages messages, IFieldEdit birthDate)
        {
            if (!LORLANIX.Common.cCommonMethods.IsDateValidOrUnknown(birthDate.ValidateValue))
                messages.Create("03 08 01", birthDate);
            else
                messages.AddNotApplicableMessageKey("03 08 01");
        }
        /// <summary>
        /// With entry code "S", birth date and admit date must both be valid dates and equal. A
        /// non-date in either field is itself an error here, unlike 03 08 53, which skips
        /// non-dates. Other entry codes never fire.
        /// </summary>
        public override void BirthDate_03_08_54(IMessages messages, IFieldEdit birthDate, IFieldEdit entryCode, IFieldEdit admitDate)
        {
            Boolean fError = false;

            if (entryCode.ValidateValue.ToUpper() == "S")
            {
                if (!LORLANIX.Common.cCommonMethods.IsDate(birthDate.ValidateValue) || !LORLANIX.Common.cCommonMethods.IsDate(admitDate.ValidateValue))
                    fError = true;
                else
                {
                    // DateTime.Compare returns 0 only for the same instant, so any difference
                    // between the parsed values sets fError.
                    if (DateTime.Compare(LORLANIX.Common.cCommonMethods.ParseDateTime(birthDate.ValidateValue), LORLANIX.Common.cCommonMethods.ParseDateTime(admitDate.ValidateValue)) != 0)
                        fError = true;
                }
            }

            if (fError)
                messages.Create("03 08 54", birthDate, entryCode, admitDate);
            else
                messages.AddNotApplicableMessageKey("03 08 54");
        }
        /// <summary>
        /// Fires when the birth date is later than the admit date; Compare &gt; 0 means its first
        /// argument is later. Dates that fail IsDate skip the rule.
        /// </summary>
        public override void BirthDate_03_08_53(IMessages messages, IFieldEdit birthDate, IFieldEdit admitDate)
        {
            if (LORLANIX.Common.cCommonMethods.IsDate(birthDate.ValidateValue) && LORLANIX.Common.cCommonMethods.IsDate(admitDate.ValidateValue) &&
                DateTime.Compare(LORLANIX.Common.cCommonMethods.ParseDateTime(birthDate.ValidateValue), LORLANIX.Common.cCommonMethods.ParseDateTime(admitDate.ValidateValue)) > 0)
                messages.Create("03 08 53", birthDate, admitDate);
            else
                messages.AddNotApplicableMessageKey("03 08 53");
        }
        /// <summary>
        /// Fires when the age at admission is above 130 years. The literal birth date tested here
        /// is excluded before any parsing.
        /// </summary>
        public override void BirthDate_03_08_19(IMessages messages, IFieldEdit birthDate, IFieldEdit admitDate)
        {
            if (LORLANIX.Common.cCommonMethods.IsDate(birthDate.ValidateValue) && LORLANIX.Common.cCommonMethods.IsDate(admitDate.ValidateValue) &&
                birthDate.ValidateValue != "9999/09/01") // Special case in the requirements
            {
				DateTime dt1, dt2;
				dt1 = LORLANIX.Common.cCommonMethods.ParseDateTime(birthDate.ValidateValue);
				dt2 = LORLANIX.Common.cCommonMethods.ParseDateTime(admitDate.ValidateValue);

                // Whole years are counted as the difference in year numbers, then reduced by one
                // if the birthday has not yet come in the admit year. Example: born 1890/06/15 and
                // admitted 2021/06/14 gives 131, but 2021/06/14 minus 131 years is 1890/06/14,
                // earlier than the birth, so age becomes 130 and the rule passes. Admitted on
                // 2021/06/15, the age stays 131 and the rule fires.
                int age = dt2.Year - dt1.Year;
                if (dt1 > dt2.AddYears(-age)) age--;

                if (age > 130)
                    messages.Create("03 08 19", birthDate, admitDate);
                else
                    messages.AddNotApplicableMessageKey("03 08 19");
            }
            else
                messages.AddNotApplicableMessageKey("03 08 19");
        }

        /// <summary>
        /// A non-empty flag must be exactly "Y". "y" and "N" fire, and a blank flag is allowed.
        /// </summary>
        public override void BirthdateIsEstimated_03_09_05_A(IMessages messages, IFieldEdit birthdateIsEstimated)
        {
            if (birthdateIsEstimated.ValidateValue.Length > 0 && birthdateIsEstimated.ValidateValue != "Y")
                messages.Create("03 09 05A", birthdateIsEstimated);
            else
                messages.AddNotApplicableMessageKey("03 09 05A");
        }
        /// <summary>
        /// When the birth date is the same literal that 03 08 19 excludes, the estimated flag must
        /// be left blank; any non-empty flag, even "Y", fires.
        /// </summary>
        public override void BirthdateIsEstimated_03_09_05_B(IMessages messages, IFieldEdit birthdateIsEstimated, IFieldEdit birthDate)
        {
            if (birthDate.ValidateValue == "9999/09/01" && birthdateIsEstimated.ValidateValue.Length > 0)
                messages.Create("03 09 05B", birthdateIsEstimated, birthDate);
            else
                messages.AddNotApplicableMessageKey("03 09 05B");
        }

        /// <summary>
        /// Missing admit date. 04 01 01 skips empty values, so the two rules never fire together.
        /// </summary>
        public override void AdmitDate_04_01_16(IMessages messages, IFieldEdit admitDate)
        {
            if (admitDate.ValidateValue.Length == 0)
                messages.Create("04 01 16", admitDate);
            else
                messages.AddNotApplicableMessageKey("04 01 16");
        }
        /// <summary>
        /// Fires for a non-empty admit date that IsDate rejects.
        /// </summary>
        public override void AdmitDate_04_01_01(IMessages messages, IFieldEdit admitDate)
        {
            if (admitDate.ValidateValue.Length >0 && !LORLANIX.Common.cCommonMethods.IsDate(admitDate.ValidateValue))
                messages.Create("04 01 01", admitDate);
            else
                messages.AddNotApplicableMessageKey("04 01 01");
        }
        /// <summary>
        /// Fires for valid admit dates in 1950 or earlier. Example: 1950/12/31 fires and 1951/01/01
        /// does not; invalid dates are left to 04 01 01.
        /// </summary>
        public override void AdmitDate_04_01_19(IMessages messages, IFieldEdit admitDate)
        {
            if (LORLANIX.Common.cCommonMethods.IsDate(admitDate.ValidateValue))
            {
                if (LORLANIX.Common.cCommonMethods.ParseDateTime(admitDate.ValidateValue).Year <= 1950)
                    messages.Create("04 01 19", admitDate);
                else
                    messages.AddNotApplicableMessageKey("04 01 19");
            }
            else
                messages.AddNotApplicableMessageKey("04 01 19");
        }
        /// <summary>
        /// Same comparison as 03 08 53 with the arguments swapped (admit earlier than birth), so
        /// one bad pair of dates raises both keys.
        /// </summary>
        public override void AdmitDate_04_01_53(IMessages messages, IFieldEdit admitDate, IFieldEdit birthDate)
        {
            if (LORLANIX.Common.cCommonMethods.IsDate(admitDate.ValidateValue) && LORLANIX.Common.cCommonMethods.IsDate(birthDate.ValidateValue) &&
                DateTime.Compare(LORLANIX.Common.cCommonMethods.ParseDateTime(admitDate.ValidateValue), LORLANIX.Common.cCommonMethods.ParseDateTime(birthDate.ValidateValue)) < 0)
                messages.Create("04 01 53", admitDate, birthDate);
            else
                messages.AddNotApplicableMessageKey("04 01 53");
        }
        /// <summary>
        /// With entry code "N", valid admit and birth dates must be equal, the same rule that 03 08
        /// 54 applies to entry code "S". Here a non-date skips the rule instead of firing.
        /// </summary>
        public override void AdmitDate_04_01_54(IMessages messages, IFieldEdit admitDate, IFieldEdit birthDate, IFieldEdit entryCode)
        {
            if (entryCode.ValidateValue.ToUpper() == "N" && LORLANIX.Common.cCommonMethods.IsDate(admitDate.ValidateValue) && LORLANIX.Common.cCommonMethods.IsDate(birthDate.ValidateValue) &&
                    DateTime.Compare(LORLANIX.Common.cCommonMethods.ParseDateTime(admitDate.ValidateValue), LORLANIX.Common.cCommonMethods.ParseDateTime(birthDate.ValidateValue)) != 0)
                messages.Create("04 01 54", admitDate, birthDate, entryCode);
            else
                messages.AddNotApplicableMessageKey("04 01 54");
        }
    
    }
}
