/*
 * Static helpers used by edit rules, of three kinds. Some send parameterized SqlCommands through
 * the shared cDataAccess instance and read one scalar. Some read module field elements by key and
 * occurrence. Most test a string for exact, case-sensitive membership in a static readonly
 * HashSet, or an int or decimal against an inclusive range, through the private Validate and
 * ValidateRange. The health-card rules read the number from FK700302 and a code from FK700304, and
 * apply their checks only when the code matches, passing otherwise.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.DataAccess.Cache.LookUps;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using LORLANIX.Utility;
using LORLANIX.Common;
using Microsoft.Data.SqlClient;
using System.Data;

namespace LORLANIX.EditsRules
{
    public static class Validators
    {

        #region Tmp Trigger

        /// <summary>
        /// Matches linkID against r.RecordID, not r.LinkID, restricted to two assessment types, and
        /// returns the AdmitDate as a string, or "" when the scalar result is null.
        /// </summary>
        public static string Get_AdmitDate(long linkID)
        {
            var sql = @"
select v.AdmitDate from VH_Record r 
inner join VH_Visit v 
on r.RecordID = v.RecordID 
where r.AssessmentType in (330000, 330001) and r.RecordID = @lID";
            var cmd = new SqlCommand(sql);
            cmd.Parameters.Add(new SqlParameter("@lID", linkID));

            // Execute the query
            object result = cDataAccess.GetInstance().ExecuteScalar(cmd);
             
            if (result == null)
            { 
                return "";
            }

            return result.ToString();
        }

        /// <summary>
        /// Takes the latest VisitDate among the listed assessment types for records sharing linkID,
        /// on or before admitDate; top 1 with the descending order picks the most recent. admitDate
        /// is sent as a string parameter and compared with VisitDate on the database side. A null
        /// result gives "".
        /// </summary>
        public static string Get_AssessmentDate(long linkID, string admitDate)
        {
            var sql = @"
select top 1 v.VisitDate from VH_Record r 
inner join VH_Visit v 
on r.RecordID = v.RecordID 
WHERE r.AssessmentType IN (330001, 330002, 330003, 330004, 330005, 330006)
and r.LinkID = @lID 
and(v.VisitDate < = @aDate 
or(v.VisitDate = @aDate and v.AdmitDate < @aDate)) 
order by v.VisitDate desc ";
            var cmd = new SqlCommand(sql);
            cmd.Parameters.Add(new SqlParameter("@lID", linkID));
            cmd.Parameters.Add(new SqlParameter("@aDate", admitDate));

            // Execute the query
            object result = cDataAccess.GetInstance().ExecuteScalar(cmd);
            if(result == null)
            {
                return "";
            }


            return result.ToString();
             
        }


        /// <summary>
        /// Returns true when another record with the same link ID has an IRRS_SecA A9 value equal
        /// to this record's FK700113 date, so a repeated assessment date is detected.
        /// </summary>
        public static bool Check_0035(IModule module)
        {

            var tLinkIdFK = cCommonMethods.GetFieldElement(module, "FK700103",1);
            var tRecordIdFK = cCommonMethods.GetFieldElement(module, "FK700113",1);
            var linkID = cCommonMethods.ParseLong(cCommonMethods.GetFieldSystemValue(tLinkIdFK));
            var currentRecordId = module.ModuleDataAccess.RecordKey;
            var assessmentDate = cCommonMethods.GetFieldValidValue(tRecordIdFK);

            // A non-positive link ID or record key, or a blank or non-date FK700113 value, returns
            // false before any query runs.
            if (linkID <= 0 || currentRecordId <= 0 || string.IsNullOrWhiteSpace(assessmentDate) || !cCommonMethods.IsDate(assessmentDate))
            {
                return false;
            }

            var sql = @"
SELECT COUNT(*) AS MatchingCount
FROM VH_Record r
INNER JOIN VH_Visit v ON r.RecordID = v.RecordID
INNER JOIN IRRS_SecA s  ON s.RecordID = r.RecordID
WHERE r.AssessmentType IN (330000, 330001, 330002, 330003, 330004, 330005, 330006, 330007)
  AND r.LinkID = @lID
  AND r.RecordID <> @rID
  AND s.A9 = @rDate
";
            var cmd = new SqlCommand(sql);
            cmd.Parameters.Add(new SqlParameter("@lID", linkID));
            // Excluding the current RecordID stops the record from matching itself; without it a
            // saved record whose A9 already holds this date would always report a match.
            cmd.Parameters.Add(new SqlParameter("@rID", currentRecordId));
            cmd.Parameters.Add(new SqlParameter("@rDate", assessmentDate));

            // Execute the query
            object result = cDataAccess.GetInstance().ExecuteScalar(cmd);
            // A null or DBNull scalar, or a count that does not parse as int, is treated as no
            // match; for example a count of 2 returns true and 0 returns false.
            if (result == null || result == DBNull.Value)
            {
                return false;
            }

            if (!int.TryParse(result.ToString(), out int count))
            {
                return false;
            }
            return count > 0;
        }

        /// <summary>
        /// Looks up a discharge date for a visit on the same link whose AdmitDate equals FK700603,
        /// among two assessment types. It returns true only when that date is valid and
        /// DateDiffDays, called with the FK700507 assessment date first and the discharge date
        /// second, is negative.
        /// </summary>
        public static bool Check_0248(IModule module)
        {
            var tLinkIdFK = cCommonMethods.GetFieldElement(module, "FK700103", 1);
            var tAdmitDateFK = cCommonMethods.GetFieldElement(module, "FK700603", 1);
            var tAssessmentDateFK = cCommonMethods.GetFieldElement(module, "FK700507", 1);

            var assessmentDate = cCommonMethods.GetFieldValidValue(tAssessmentDateFK);
            // An assessment date that IsDate rejects returns false before the database is queried.
            if (!cCommonMethods.IsDate(assessmentDate))
            {
                return false;
            }


            var sql = @"
select top 1 DischargeDate from VH_Record r 
inner join VH_Visit v 
on r.RecordID = v.RecordID 
where r.AssessmentType in (330005, 330006) 
and r.LinkID = @lID and v.AdmitDate = @aDate ";
            var cmd = new SqlCommand(sql);
            // The link ID is sent as the field's raw system value, without the long parsing that
            // Check_0035 applies.
            cmd.Parameters.Add(new SqlParameter("@lID", cCommonMethods.GetFieldSystemValue(tLinkIdFK)));
            cmd.Parameters.Add(new SqlParameter("@aDate", cCommonMethods.GetFieldValidValue(tAdmitDateFK)));

            // Execute the query
            object result = cDataAccess.GetInstance().ExecuteScalar(cmd);
            // No row gives false; a returned value that IsDate rejects also ends in false below.
            if (result == null)
            {
                return false;
            }

            var date = result.ToString();
            if(cCommonMethods.IsDate(date) && cCommonMethods.DateDiffDays(cCommonMethods.GetFieldValidValue(tAssessmentDateFK), date) < 0)
            {
                return true;
            }

            return false;
        }

        #endregion

        #region Generic Validators



        /// <summary>
        /// Validates a string against a set of allowed values.
        /// </summary>
        /// <param name="input">The input string to validate.</param>
        /// <param name="validValues">A HashSet of valid values.</param>
        /// <returns>True if the input is valid; otherwise, false.</returns>
        private static bool Validate(string input, HashSet<string> validValues)
        {
            // The sets are built without a comparer, so membership is exact and case-sensitive:
            // "y" is not found in a set holding "Y", and null returns false.
            return validValues.Contains(input);
        }

        /// <summary>
        /// Validates an integer against a specified range.
        /// </summary>
        /// <param name="input">The input integer to validate.</param>
        /// <param name="min">The minimum allowed value.</param>
        /// <param name="max">The maximum allowed value.</param>
        /// <returns>True if the input is within the range; otherwise, false.</returns>
        private static bool ValidateRange(int input, int min, int max)
        {
            // Both bounds are inclusive: with min 0 and max 14, both 0 and 14 pass and 15 fails.
            return input >= min && input <= max;
        }

        /// <summary>
        /// Validates a decimal against a specified range.
        /// </summary>
        /// <param name="input">The input decimal to validate.</param>
        /// <param name="min">The minimum allowed value.</param>
        /// <param name="max">The maximum allowed value.</param>
        /// <returns>True if the input is within the range; otherwise, false.</returns>
        private static bool ValidateRange(decimal input, decimal min, decimal max)
        {
            // Decimal counterpart with the same inclusive bounds.
            return input >= min && input <= max;
        }
        #endregion

        #region String Validator

        /// <summary>
        /// Validates whether a string is a positive decimal number (e.g., "0.5", "1.25").
        /// </summary>
        /// <param name="value">The string to validate.</param>
        /// <returns>True if the string is in a valid format; otherwise, false.</returns>
        public static bool IsValidDoseFormat(string value)
        {

            // Regex to validate the string with:
            // - Non-zero whole numbers as possible values
            // - one restriction: where there is a 0 present, it has to be directly before a decimal place without anything else after the decimal point
            string pattern = @"^(0\.\d*[1-9]|[1-9]\d*(\.\d*[1-9])?)$";

            // "0.5", "0.05" and "12" match. "0", "0.50", "1.", "01" and "-1" fail, because a
            // fractional part must end in a non-zero digit and only a lone 0 may start the whole
            // part. A null value makes Regex.IsMatch throw.
            return Regex.IsMatch(value, pattern);
        }

        /// <summary>
        /// The element's SystemValue is treated as the earlier value and its ValidateValue as the
        /// current one. The comparison ignores case, so "abc" changed to "ABC" is not a change,
        /// while null against "" is.
        /// </summary>
        public static bool HasValueChanged(IModule module, string fieldKey, int occurrence)
        {
            var previousValue = GetPreviousValue(module, fieldKey, occurrence);
            var newValue = module.GetFieldElement(fieldKey, occurrence).ValidateValue;

            return !string.Equals(previousValue, newValue, StringComparison.OrdinalIgnoreCase);
        }

        private static string GetPreviousValue(IModule module, string fieldKey, int occurrence)
        {
            return module.GetFieldElement(fieldKey, occurrence).SystemValue;
        }

        #endregion

        #region Comatose Elements

        /// <summary>
        /// A new array is built on each call, so a caller that edits the result affects no other
        /// caller.
        /// </summary>
        public static string[] GetComatoseElements()
        {
            return new[] { "FK700952", "FK700953", "FK700954", "FK700955", "FK701002", "FK701003", "FK701004", "FK701052", "FK701053", "FK701102", "FK701103", "FK701152", "FK701153", "FK701202", "FK701203", "FK701302", "FK701303", "FK701304", "FK701305", "FK701306", "FK701307", "FK701308", "FK701309", "FK701310", "FK701311", "FK701312", "FK701352", "FK701353", "FK701354", "FK701402", "FK701403", "FK701404", "FK701405", "FK701407", "FK701406", "FK701502", "FK701503", "FK701504", "FK701606", "FK701652", "FK701552", "FK701553", "FK701554", "FK701555", "FK701556", "FK701557", "FK701558", "FK701602", "FK701603", "FK701604", "FK701605", "FK701704", "FK701702", "FK701703" };
        }
        #endregion

        #region Numeric and Postal
        /// <summary>
        /// Checks if the digits of birthDate are contained in the digits of value.
        /// </summary>
        /// <param name="birthDate">A string containing characters to evaluate.</param>
        /// <returns>True if the digits of value contain the digits of birthDate; false otherwise.</returns>
        public static bool ContainsNumericBirthdate(string birthDate, string value)
        {
            // Either argument null or empty returns false.
            if(string.IsNullOrEmpty(birthDate) || string.IsNullOrEmpty(value))
            {
                return false;
            }
            // Only digits are compared. birthDate "1980-05-17" becomes "19800517", and value "ID
            // 19800517X" yields "19800517", so the result is true; separators do not matter, but
            // digit order does.
            string digitsLettersAndSpaces = new string(birthDate.Where(c => char.IsDigit(c)).ToArray());
            string processedPostalCode = new string(value.Where(c => char.IsDigit(c)).ToArray());

            return processedPostalCode.Contains(digitsLettersAndSpaces);
        }
        /// <summary>
        /// Checks if the processed version of the postal code is contained in the input.
        /// </summary>
        /// <param name="postalCode">A string containing characters to evaluate.</param>
        /// <returns>True if the processed input contains the processed postal code; false otherwise.</returns>
        public static bool ContainsAlphanumericPostalCode(string postalCode, string value)
        {
            if (string.IsNullOrEmpty(postalCode) || string.IsNullOrEmpty (value))
            {
                return false;
            }
            // Allow using numeric values "1" or "2" in postal code fields
            if((postalCode.Length == 1 && postalCode == "1") || postalCode == "2")
            {
                return false;
            }
            // Remove non-alphanumeric characters
            string processedPostalCode = new string(value.Where(c => char.IsLetterOrDigit(c)).ToArray());
            string processedValueCode = new string(postalCode.Where(c => char.IsLetterOrDigit(c)).ToArray());

            // Check if the processed postal code matches the input string
            return processedPostalCode.Contains(processedValueCode, StringComparison.OrdinalIgnoreCase);
        }
        #endregion
        #region Common structures based on LOINC

        private static readonly HashSet<string> YesNo = new HashSet<string> { "Y", "N" };

        private static readonly HashSet<string> UnitValues = new HashSet<string>
        {
            "%",
            "L",
            "OTH",
            "U",
            "[drp]",
            "[oz_av]",
            "g",
            "mL",
            "meq",
            "mg",
            "ug",
            "{puff}"
        };

        /// <summary>
        /// Each set-based validator below checks the set declared beside it and passes only an
        /// exact member; for example "1" passes here but " 1" and "01" fail.
        /// </summary>
        public static bool ZeroOrOneValidator(string input)
        {
            return Validate(input, ZeroOrOne);
        }

        private static readonly HashSet<string> ZeroOrOne = new HashSet<string> { "0", "1" };

        public static bool IRRS_0_1_2_Validator(string input)
        {
            return Validate(input, ZeroToTwo);
        }
        private static readonly HashSet<string> ZeroToTwo = new HashSet<string> { "0", "1", "2" };

        public static bool Zero_Thru_3_Validator(string input)
        {
            return Validate(input, ZeroToThree);
        }
        private static readonly HashSet<string> ZeroToThree = new HashSet<string> { "0", "1", "2", "3" };

        public static bool Zero_Thru_4_Validator(string input)
        {
            return Validate(input, ZeroToFour);
        }
        private static readonly HashSet<string> ZeroToFour = new HashSet<string> { "0", "1", "2", "3", "4" };

        public static bool Zero_Thru_5_Validator(string input)
        {
            return Validate(input, ZeroToFive);
        }
        private static readonly HashSet<string> ZeroToFive = new HashSet<string> { "0", "1", "2", "3", "4", "5" };

        public static bool Zero_Thru_9_Validator(string input)
        {
            return Validate(input, ZeroToNine);
        }
        private static readonly HashSet<string> ZeroToNine = new HashSet<string> { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9" };

        public static bool One_or_Two_Validator(string input)
        {
            return Validate(input, One_or_Two);
        }
        private static readonly HashSet<string> One_or_Two = new HashSet<string> { "1", "2" };

        /// <summary>
        /// 8 is accepted beside 0 to 2, so "8" passes and "3" fails.
        /// </summary>
        public static bool Zero_1_2_or_8_Validator(string input)
        {
            return Validate(input, Zero_One_Two_or_Eight);
        }
        private static readonly HashSet<string> Zero_One_Two_or_Eight = new HashSet<string> { "0", "1", "2", "8" };


        public static bool Zero_One_Two_Three_or_Eight_Validator(string input)
        {
            return Validate(input, Zero_One_Two_Three_or_Eight);
        }
        private static readonly HashSet<string> Zero_One_Two_Three_or_Eight = new HashSet<string> { "0", "1", "2", "3", "8" };

        public static bool Zero_One_Two_Three_Four_or_Eight_Validator(string input)
        {
            return Validate(input, Zero_One_Two_Three_Four_or_Eight);
        }
        private static readonly HashSet<string> Zero_One_Two_Three_Four_or_Eight = new HashSet<string> { "0", "1", "2", "3", "4", "8" };

        /// <summary>
        /// "6", "7" and "9" fail here, although "8" passes.
        /// </summary>
        public static bool Zero_thru_5_or_8_Validator(string input)
        {
            return Validate(input, Zero_One_Two_Three_Four_Five_or_Eight);
        }
        private static readonly HashSet<string> Zero_One_Two_Three_Four_Five_or_Eight = new HashSet<string> {
               "0",
               "1",
               "2",
               "3",
               "4",
               "5",
               "8"  };

        /// <summary>
        /// Among single digits only "7" and "9" fail.
        /// </summary>
        public static bool Zero_thru_6_or_8_Validator(string input)
        {
            return Validate(input, Zero_One_Two_Three_Four_Five_Six_or_Eight);
        }
        private static readonly HashSet<string> Zero_One_Two_Three_Four_Five_Six_or_Eight = new HashSet<string> {
               "0",
               "1",
               "2",
               "3",
               "4",
               "5",
               "6",
               "8"  };

        public static bool Zero_0_thru_9_Validator(string input)
        {
            return Validate(input, Zero_One_Two_Three_Four_Five_Six_Seven_Eight_or_Nine);
        }
        private static readonly HashSet<string> Zero_One_Two_Three_Four_Five_Six_Seven_Eight_or_Nine = new HashSet<string> {
               "0",
               "1",
               "2",
               "3",
               "4",
               "5",
               "6",
               "7",
               "8",
               "9"  };

        public static bool One_Thru_3_Validator(string input)
        {
            return Validate(input, One_Two_or_Three);
        }
        private static readonly HashSet<string> One_Two_or_Three = new HashSet<string> {
               "1",
               "2",
               "3"  };

        /// <summary>
        /// "asked-declined" must be written in lowercase with the hyphen; the letters "ASKD" on
        /// their own are not in the set.
        /// </summary>
        public static bool Zero_1_ASKU_ASKD_UNK_Validator(string input)
        {
            return Validate(input, Zero_1_ASKU_ASKD_UNK);
        }

        private static readonly HashSet<string> Zero_1_ASKU_ASKD_UNK = new HashSet<string>
        {
            "0",
            "1",
            "ASKU",
            "asked-declined",
            "UNK"
        };

        public static bool SexValidator(string input)
        {
            return Validate(input, SexValues);
        }
        private static readonly HashSet<string> SexValues = new HashSet<string>
        {
            "F",
            "M",
            "UN"

        };

        /// <summary>
        /// Numeric codes are matched as strings, so a leading zero, a space or a trailing character
        /// makes them fail.
        /// </summary>
        public static bool SexValidator2026(string input)
        {
            return Validate(input, SexValues2026);
        }
        private static readonly HashSet<string> SexValues2026 = new HashSet<string>
        {
            "F",
            "M",
            "32570691000036108",
            "32570681000036106",
            "asked-declined",
            "UNK",
            "ASKU"

        };

        public static bool GenderIdentityValidator(string input)
        {
            return Validate(input, GenderIdentityValues);
        }
        private static readonly HashSet<string> GenderIdentityValues = new HashSet<string>
        {
            "F",
            "M",
            "NA",
            "OTH",
            "UNK"
        };

        public static bool GenderIdentityValidator2026(string input)
        {
            return Validate(input, GenderIdentityValues2026);
        }
        private static readonly HashSet<string> GenderIdentityValues2026 = new HashSet<string>
        {
            "446141000124107",
            "446151000124109",
            "33791000087105",
            "NA",
            "UNK",
            "asked-declined",
            "ASKU"
        };

        public static bool MaritalStatusValidator(string input)
        {
            return Validate(input, MaritalStatusValues);
        }

        private static readonly HashSet<string> MaritalStatusValues = new HashSet<string>
        {
            "D",
            "L",
            "M",
            "S",
            "T",
            "W"
        };

        /// <summary>
        /// Values must be lowercase; "Unknown" fails.
        /// </summary>
        public static bool DataAbsentReasonValidator(string input)
        {
            return Validate(input, DataAbsentReasonValues);
        }

        private static readonly HashSet<string> DataAbsentReasonValues = new HashSet<string>
        {
            "asked",
            "masked",
            "unknown",
            "not-applicable"

        };

        /// <summary>
        /// All integer range validators below are inclusive at both ends, so a negative input fails
        /// every one of them.
        /// </summary>
        public static bool ValueBetween_0_and_14_Validator(int input)
        {
            return ValidateRange(input, 0, 14);
        }

        public static bool ValueBetween_0_and_15_Validator(int input)
        {
            return ValidateRange(input, 0, 15);
        }

        /// <summary>
        /// 0 fails here, unlike the 0 to 15 validator above.
        /// </summary>
        public static bool ValueBetween_1_and_15_Validator(int input)
        {
            return ValidateRange(input, 1, 15);
        }

        public static bool ValueBetween_0_and_7_Validator(int input)
        {
            return ValidateRange(input, 0, 7);
        }

        public static bool ValueBetween_0_and_9999_Validator(int input)
        {
            return ValidateRange(input, 0, 9999);
        }

        public static bool ValueBetween_0_and_99_Validator(int input)
        {
            return ValidateRange(input, 0, 99);
        }

        /// <summary>
        /// A bare number also matches because the "/denominator" group is optional, so "2" and
        /// "2.5" pass. ".5", "1/" and "1/2/3" fail, since each side needs a leading digit and only
        /// one slash is allowed.
        /// </summary>
        public static bool Dose_iM1b2_IsValidDecimalFractionFormat(string input)
        {
            // Regular expression to match positive decimal fractions
            // Example of valid formats: 
            // - Numerator with decimal point: "1.5/2"
            // - Denominator with decimal point: "1/0.6"
            // - Both with decimal points: "1.5/0.6"
            // - No decimal point: "1/3", "2/3"
            string pattern = @"^\d+(\.\d+)?(\/\d+(\.\d+)?)?$";

            // Check if the input matches the pattern
            return System.Text.RegularExpressions.Regex.IsMatch(input, pattern);
        }


        #endregion

        #region IRRS Validators
        /// <summary>
        /// 248 passes; 0 and 249 fail.
        /// </summary>
        public static bool HeightCm_K1a_Validator(int input)
        {
            return ValidateRange(input, 1, 248);
        }

        /// <summary>
        /// 0.1 and 999.9 pass; 0.05 and 1000 fail.
        /// </summary>
        public static bool WeightKg_K1b_Validator(decimal input)
        {
            return ValidateRange(input, 0.1m, 999.9m);
        }
        /// <summary>
        /// Codes are compared as exact strings, mixed with text values such as "OTH".
        /// </summary>
        public static bool RacializedIdentity_B11_Validator(string input)
        {
            return Validate(input, RacializedIdentityValues);
        }

        private static readonly HashSet<string> RacializedIdentityValues = new HashSet<string>
        {
            "413464008",
            "26621000087107",
            "26631000087109",
            "26641000087103",
            "26651000087100",
            "28291000087106",
            "26661000087102",
            "413773004",
            "OTH",
            "ASKU",
            "asked-declined",
            "UNK"
        };


        /// <summary>
        /// Needs one or more ASCII letters or digits and nothing else: "AB12" passes, while "" and
        /// "AB-12" fail; null makes Regex.IsMatch throw.
        /// </summary>
        public static bool IRRS_0001_Validator(string input)
        {
            string pattern = @"^[A-Za-z0-9]+$";
            return Regex.IsMatch(input, pattern);
        }

        public static bool IRRS_0003_Validator(IModule module, string fieldKey)
        {
            // The record sub type decides whether the rule applies; for other operation types it
            // passes without reading the field.
            IRRS_OperationTypeExtensions.eIRRSOperationType tIRRS_OperationType = IRRS_OperationTypeExtensions.GetIRRS_OperatorEnum(module.ModuleElement.RecordElement[eRecordSettingKey.RecordSubType]);
            if (IRRS_OperationTypeExtensions.Is_OT_ApplicableTo_NP_CP_UP_NE_CE_UE_NA_CA_NT(tIRRS_OperationType))
            {
                DateTime tIRRS_Today = DateTime.Today;
                string currentValue = module.GetFieldElement(fieldKey, 1).ValidateValue;
                // Only a value that parses as a date strictly later than DateTime.Today fails. A
                // date-only value of today passes and tomorrow fails; blank or unparsable values
                // pass.
                if (!string.IsNullOrWhiteSpace(currentValue) && cCommonMethods.IsDate(currentValue) && DateTime.TryParse(currentValue, out DateTime tPD_DateEntered) && tPD_DateEntered > tIRRS_Today)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Passes for any FK700304 code other than "AB"; for "AB" the result comes only from
        /// cHealthCareNumberProvincialValidations.Execute on the FK700302 number. The validators
        /// through IRRS_0024 share this shape with their own code, and some add format checks
        /// before Execute.
        /// </summary>
        public static bool IRRS_0012_Validator(IModule module)
        {
            var tRecordID = module.GetFieldElement("FK700302", 1).ValidateValue;
            var tSequence = module.GetFieldElement("FK700304", 1).ValidateValue;
            return tSequence != "AB" || cHealthCareNumberProvincialValidations.Execute(tRecordID, tSequence);
        }

        public static bool IRRS_0013_Validator(IModule module)
        {
            var tRecordID = module.GetFieldElement("FK700302", 1).ValidateValue;
            var tSequence = module.GetFieldElement("FK700304", 1).ValidateValue;
            return tSequence != "BC" || cHealthCareNumberProvincialValidations.Execute(tRecordID, tSequence);
        }

        public static bool IRRS_0014_Validator(IModule module)
        {
            var tRecordID = module.GetFieldElement("FK700302", 1).ValidateValue;
            var tSequence = module.GetFieldElement("FK700304", 1).ValidateValue;
            return tSequence != "MB" || cHealthCareNumberProvincialValidations.Execute(tRecordID, tSequence);
        }

        public static bool IRRS_0015_Validator(IModule module)
        {
            var tRecordID = module.GetFieldElement("FK700302", 1).ValidateValue;
            var tSequence = module.GetFieldElement("FK700304", 1).ValidateValue;
            // For "NB" the number must be 9 characters that parse as long. Its first 8 characters
            // must not be one repeated digit or "12345678", so "222222225" and "123456789" fail
            // before Execute, while "100200300" reaches it.
            if (tSequence == "NB")
            {
                if ((tRecordID.Length != 9)
                    || !long.TryParse(tRecordID, out long tRecord_long)
                    )
                    return false;
                var tFirst8 = tRecordID.Substring(0, 8);
                HashSet<string> justEight = new HashSet<string> { "00000000", "11111111", "22222222", "33333333", "44444444", "55555555", "66666666", "77777777", "88888888", "99999999", "12345678" };
                if (justEight.Contains(tFirst8)) return false;
                return cHealthCareNumberProvincialValidations.Execute(tRecordID, tSequence);
            }
            else return true;
        }

        public static bool IRRS_0016_Validator(IModule module)
        {
            var tRecordID = module.GetFieldElement("FK700302", 1).ValidateValue;
            var tSequence = module.GetFieldElement("FK700304", 1).ValidateValue;
            // For "NL" the number must be 12 characters that parse as long; the && chain means
            // Execute is never reached for a wrong length.
            return tSequence != "NL" || (tRecordID.Length == 12 && long.TryParse(tRecordID, out long tRecord_long) && cHealthCareNumberProvincialValidations.Execute(tRecordID, tSequence));
        }

        public static bool IRRS_0017_Validator(IModule module)
        {
            var tRecordID = module.GetFieldElement("FK700302", 1).ValidateValue;
            var tSequence = module.GetFieldElement("FK700304", 1).ValidateValue;
            // For "NS" the number must be 10 characters that parse as long before Execute runs.
            return tSequence != "NS" || (tRecordID.Length == 10 && long.TryParse(tRecordID, out long tRecord_long) && cHealthCareNumberProvincialValidations.Execute(tRecordID, tSequence));
        }

        public static bool IRRS_0018_Validator(IModule module)
        {
            var tRecordID = module.GetFieldElement("FK700302", 1).ValidateValue;
            var tSequence = module.GetFieldElement("FK700304", 1).ValidateValue;
            if (tSequence == "NT")
            {
                // For "NT" the number needs exactly 8 characters, an uppercase first letter from
                // this set and 7 following characters that parse as long. "N1234567" reaches
                // Execute, while "n1234567" and "X1234567" fail.
                HashSet<char> first = new HashSet<char> { 'N', 'M', 'T', 'D', 'H' };
                if (tRecordID.Length != 8 || !first.Contains(tRecordID[0]) || !(long.TryParse(tRecordID.Substring(1), out long ll))) return false;
                return cHealthCareNumberProvincialValidations.Execute(tRecordID, tSequence);
            }
            else return true;
        }

        public static bool IRRS_0019_Validator(IModule module)
        {
            var tRecordID = module.GetFieldElement("FK700302", 1).ValidateValue;
            var tSequence = module.GetFieldElement("FK700304", 1).ValidateValue;
            return tSequence != "NU" || cHealthCareNumberProvincialValidations.Execute(tRecordID, tSequence);
        }

        public static bool IRRS_0020_Validator(IModule module)
        {
            var tRecordID = module.GetFieldElement("FK700302", 1).ValidateValue;
            var tSequence = module.GetFieldElement("FK700304", 1).ValidateValue;
            if (tSequence == "ON")
            {
                HashSet<string> justEight = new HashSet<string> { "9999999999" };
                // For "ON" the number needs 10 to 12 characters, a first character other than '0',
                // and first 10 characters that are not all nines and parse as long. Characters
                // after the tenth are not checked here, so "1234567890AB" reaches Execute. The
                // length test runs first so that Substring(0, 10) stays in range.
                if (tRecordID.Length < 10 || tRecordID.Length > 12 || tRecordID[0] == '0' || justEight.Contains(tRecordID.Substring(0, 10)) || !long.TryParse(tRecordID.Substring(0, 10), out long ll))
                    return false;
                return cHealthCareNumberProvincialValidations.Execute(tRecordID, tSequence);
            }
            else return true;
        }

        public static bool IRRS_0021_Validator(IModule module)
        {
            var tRecordID = module.GetFieldElement("FK700302", 1).ValidateValue;
            var tSequence = module.GetFieldElement("FK700304", 1).ValidateValue;
            return tSequence != "PE" || cHealthCareNumberProvincialValidations.Execute(tRecordID, tSequence);
        }

        public static bool IRRS_0022_Validator(IModule module)
        {
            var tRecordID = module.GetFieldElement("FK700302", 1).ValidateValue;
            var tSequence = module.GetFieldElement("FK700304", 1).ValidateValue;
            return tSequence != "QC" || cHealthCareNumberProvincialValidations.Execute(tRecordID, tSequence);
        }

        public static bool IRRS_0023_Validator(IModule module)
        {
            var tRecordID = module.GetFieldElement("FK700302", 1).ValidateValue;
            var tSequence = module.GetFieldElement("FK700304", 1).ValidateValue;
            return tSequence != "SK" || cHealthCareNumberProvincialValidations.Execute(tRecordID, tSequence);
        }

        public static bool IRRS_0024_Validator(IModule module)
        {
            var tRecordID = module.GetFieldElement("FK700302", 1).ValidateValue;
            var tSequence = module.GetFieldElement("FK700304", 1).ValidateValue;
            return tSequence != "YT" || cHealthCareNumberProvincialValidations.Execute(tRecordID, tSequence);
        }

        public static bool IRRS_0025_Validator(IModule module)
        {
            var tRecordID = module.GetFieldElement("FK700302", 1).ValidateValue;
            var tSequence = module.GetFieldElement("FK700304", 1).ValidateValue;
            // When the code is "0" the number must be exactly "1"; any other code passes.
            return tSequence != "0" || tRecordID == "1";
        }

        public static bool IRRS_0026_Validator(IModule module)
        {
            var tPostalCode = module.GetFieldElement("FK700752", 1).ValidateValue;
            HashSet<string> validFirstChars = new HashSet<string> { "A", "B", "C", "E", "G", "H", "J", "K", "L", "M", "N", "P", "R", "S", "T", "V", "X", "Y" };
            HashSet<string> allowedException = new HashSet<string> { "1", "2", "Z1Z1Z1" };

            // The listed exception values pass without the format check.
            if (allowedException.Contains(tPostalCode))
            {
                return true;
            }

            // Check if it matches the general Canadian postal code format (letter-digit-letter-digit-letter-digit)
            string pattern = @"^[A-Z]\d[A-Z]\d[A-Z]\d$";
            // "K1A0B1" passes. "D1A0B1" fails on its first letter, and "k1a0b1" and "K1A 0B1" fail
            // the uppercase pattern or the length. A null value makes the null-conditional length
            // check false and falls through to false.
            if (tPostalCode?.Length == 6 && Regex.IsMatch(tPostalCode, pattern))
            {
                return validFirstChars.Contains(tPostalCode[0].ToString());
            }

            return false;
        }

        /// <summary>
        /// Takes the first row of the diagnosis lookup table whose ValidateCode equals
        /// diagnosisCode and whose ValidTo text is not blank. Gender "A" allows any sex, "N" only
        /// "M" or "UN", and "G" only "F" or "UN". No matching row makes the null-conditional yield
        /// null, which falls to the discard arm and returns false, as any other Gender value does.
        /// </summary>
        public static bool IRRS_0049_Validator(string sex, string diagnosisCode)
        {
            return CachedLookUps.GetInstance().LookUpICDDiagnosis10Table.Rows.FirstOrDefault(
                r => r.ValidateCode == diagnosisCode &&
                    !string.IsNullOrWhiteSpace(r.ValidTo.ToString()))?.Gender switch
                    {
                        "A" => true,
                        "N" => sex == "M" || sex == "UN",
                        "G" => sex == "F" || sex == "UN",
                        _ => false
                    };
        }

        #endregion
    }
}
