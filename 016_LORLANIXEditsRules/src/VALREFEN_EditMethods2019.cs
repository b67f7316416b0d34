/*
 * Runs field-level edit checks on a module's records of type AA, DA and FA. Each check reads the
 * ValidateValue text of one or more field elements. It then either raises a coded message through
 * IMessages.Create or calls AddNotApplicableMessageKey with the same key, so each key ends in one
 * of those two outcomes. Some checks exit early on other record types and record neither. Small
 * value-set predicates decide which codes a field may hold. An age computed from the two date
 * fields fetched with GetFieldElement(..., 1) decides whether the FIM checks apply.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using LORLANIX.Common;
using LORLANIX.ClassInterfaces;
#pragma warning disable IDE1006

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Class VALREFEN_EditMethods2019.
    /// Implements the <see cref="VALREFEN_EditMethodsBase" />
    /// </summary>
    /// <seealso cref="VALREFEN_EditMethodsBase" />
    public partial class VALREFEN_EditMethods2019 : VALREFEN_EditMethodsBase
    {
        private readonly IValrefenEditsLookUps lookups;

        /// <summary>
        /// Initializes a new instance of the <see cref="VALREFEN_EditMethods2019"/> class.
        /// </summary>
        public VALREFEN_EditMethods2019(IValrefenEditsLookUps lookups)
        : base(null)
        {
            // The base constructor receives null, so the lookup provider is kept only in this
            // instance's readonly field.
            this.lookups = lookups;
        }

        #region FIM_Age

        /// <summary>
        /// Computes whole years between the two date strings. The year difference drops by one when
        /// the admission's month and day fall before the birthday's month and day.
        /// </summary>
        private int GetAge(string birthDate, string admitDate)
        {
            // Stays 0 when either string fails IsDate or when admission is not strictly after
            // birth. The age predicates below therefore treat such records as age 13 or younger.
            int age = 0;
            if (cCommonMethods.IsDate(birthDate) && cCommonMethods.IsDate(admitDate))
            {
                DateTime dtAdmitDate = cCommonMethods.ParseDateTime(admitDate);
                DateTime dtBirthDate = cCommonMethods.ParseDateTime(birthDate);
                if (dtAdmitDate > dtBirthDate)
                {
                    // Worked example: a year difference of 14 in the same month, with the
                    // admission day 19 and the birth day 20, gives 14 then 13 after the decrement.
                    age = dtAdmitDate.Year - dtBirthDate.Year;
                    // Compares month first and day only when the months are equal, so the
                    // decrement happens only before the birthday in the admission year.
                    if (dtAdmitDate.Month < dtBirthDate.Month ||
                         (dtAdmitDate.Month == dtBirthDate.Month &&
                         dtAdmitDate.Day < dtBirthDate.Day))
                    {
                        age--;
                    }
                }
            }
            return age;
        }

        /// <summary>
        /// Strict comparison: an age of exactly 13 returns false, so the patient must have reached
        /// 14 by the admission date.
        /// </summary>
        private bool IsAgeGreaterThan13(string birthDate, string admitDate)
        {
            if (GetAge(birthDate, admitDate) > 13)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Strict comparison: an age of exactly 17 returns false, and invalid or reversed dates
        /// give age 0 and so false.
        /// </summary>
        private bool IsAgeGreaterThan17(string birthDate, string admitDate)
        {
            if (GetAge(birthDate, admitDate) > 17)
            {
                return true;
            }
            return false;
        }

        #endregion

        #region TargetPopulation_Scenario2

        private bool IsNegativeValue_50_70_90(string value)
        {
            // Matching is exact string equality, so values with spaces or leading zeros such as "
            // -50" or "-050" are not recognized.
            List<string> values = new List<string> { "-50", "-70", "-90" };
            if (values.Contains(value))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Whens the value.
        /// 000400: Invalid Target Population for STD Admission - Scenario 2
        /// Requirement Id: 4
        /// If TargetPopulation(19b) is blank, -50, -70 or -90 and AdmitClass(20b) = 1,2,3
        /// and RehabType(38b) is not blank, -50 or -70
        /// then ' Target Population for a STD Admission in a REHABILITATION Hospital, Unit or System must not be null or -50, -70 or -90'
        /// and the field in error is TargetPopulation.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>true if the value is -50 or -70.</returns>
        private bool IsValid_000400(string value)
        {
            // Only these two strings pass. Unlike IsNegativeValue_50_70_90, "-90" and blank return
            // false.
            if (value == "-50" || value == "-70")
            {
                return true;
            }
            return false;
        }

        #endregion

        #region ValidPostalCode_TN - FK100927

        private bool IsValidPostalCode(string postalCode)
        {
            // https://en.wiktionary.org/wiki/Appendix:Canadian_postal_codes
            string pattern = "^[ABCEGHJKLMNPRSTVXY][0-9][ABCDEFGHIJKLMNOPQRSTUVWXYZ][0-9][ABCDEFGHIJKLMNOPQRSTUVWXYZ][0-9]"; // no spaces
            // IgnoreCase makes lowercase letters acceptable. The Regex is built on each call even
            // though the pattern never changes.
            Regex regEx = new Regex(pattern, RegexOptions.IgnoreCase | RegexOptions.Compiled);
            // The pattern is anchored only at the start, so any value whose first six characters
            // fit letter-digit-letter-digit-letter-digit passes whatever follows. An embedded
            // space in those six fails the match.
            if (postalCode.Length > 3 && regEx.IsMatch(postalCode))
            {
                return true;
            }
            return false;
        }

        #endregion

        #region ValidPostalCode_TN

        /// <summary>
        /// Method for determining if canadian postal code is of valid format.
        /// </summary>
        /// <param name="postalCode">The postal code.</param>
        /// <returns>true if valid format, false if invalid format.</returns>
        private bool IsValidFsaFormat(string postalCode)
        {
            // The first character is limited to the listed letters, the second is a digit and the
            // third is any letter, with IgnoreCase allowing lowercase.
            string pattern = "^[ABCEGHJKLMNPRSTVXY][0-9][ABCDEFGHIJKLMNOPQRSTUVWXYZ]"; // no spaces allowed
            Regex regEx = new Regex(pattern, RegexOptions.IgnoreCase | RegexOptions.Compiled);
            // The length test requires exactly three characters. The regex alone would also accept
            // longer strings that start with a valid prefix.
            if (postalCode.Length == 3 && regEx.IsMatch(postalCode))
            {
                return true;
            }
            return false;
        }
        #endregion

        #region AlphaMustBeUpperCase - FK0850
        private bool CheckIsUpperCase_000023(IMessages messages, string msgKey, IFieldElement field)
        {
            // A blank value skips the loop and is reported as not applicable.
            string value = field.ValidateValue;
            if (value.Length > 0)
            {
                // Characters that IsAlpha rejects, such as digits and punctuation, are skipped.
                // Only letters must pass IsUpperCase.
                foreach (char aChar in value)
                {
                    if (cCommonMethods.IsAlpha(aChar.ToString()))
                    {
                        if (!cCommonMethods.IsUpperCase(aChar.ToString()))
                        {
                            // Stops at the first lowercase letter, so one message is raised per
                            // field however many letters are lowercase. A trailing space is
                            // appended to the user header.
                            messages.Create("000023", msgKey, field.FieldDetail.UserHeader + " ", 0, new IFieldElement[] { field });
                            return true;
                        }
                    }
                }
            }
            // Reached when the value is blank or every letter is uppercase. The method then
            // returns false to tell the caller no message was raised.
            messages.AddNotApplicableMessageKey(msgKey);
            return false;
        }
        #endregion

        #region Date
        private bool CheckIsInvalidDate_000040(IMessages messages, string msgKey, IFieldElement field)
        {
            // Blank values are not treated as invalid dates and fall through to not applicable.
            string value = field.ValidateValue;
            if (value.Length > 0)
            {
                // Validity rests entirely on cCommonMethods.IsDate, so any format that method
                // accepts passes here.
                if (!cCommonMethods.IsDate(value))
                {
                    messages.Create("VALREFEN_000040", msgKey, field.FieldDetail.UserHeader, 0, new IFieldElement[] { field });
                    return true;
                }
            }
            messages.AddNotApplicableMessageKey(msgKey);
            return false;
        }

        private void CheckIsValidValue_000020_0_1_50_70(IMessages messages, string msgKey, IFieldElement field)
        {
            // Blank is accepted and falls through to not applicable.
            string value = field.ValidateValue;
            if (value.Length > 0)
            {
                // Allowed values are exactly "0", "1", "-50" and "-70" as strings, so "00" or "+1"
                // raise the message.
                if (!IsValidValue_0_1_50_70(value))
                {
                    messages.Create("VALREFEN_0_1_50_70", msgKey, field.FieldDetail.UserHeader, 0, new IFieldElement[] { field });
                    return;
                }
            }
            messages.AddNotApplicableMessageKey(msgKey);
            return;
        }

        private void CheckIsValidValue_1_2_3_Or_8(IMessages messages, string msgKey, IFieldElement field)
        {
            // Blank is accepted; only a non-empty value outside the set raises a message.
            string value = field.ValidateValue;
            if (value.Length > 0)
            {
                // Allowed values are exactly "1", "2", "3" and "8", so "4" through "7" and "0"
                // raise VALREFEN_1_2_3_8.
                if (!IsValidValue_1_2_3_Or_8(value))
                {
                    messages.Create("VALREFEN_1_2_3_8", msgKey, field.FieldDetail.UserHeader, 0, new IFieldElement[] { field });
                    return;
                }
            }
            messages.AddNotApplicableMessageKey(msgKey);
            return;
        }

        /// <summary>
        /// Checks the is valid date 000510.
        /// </summary>
        /// <param name="messages">The messages.</param>
        /// <param name="module">The module.</param>
        /// <param name="msgKey">The messages table's responsible record key field.</param>
        /// <param name="fieldKey">The field key of the admit date.</param>
        /// <param name="fields">The fields.</param>
        private static void CheckIsValidDate_000510(IMessages messages, IModule module, string msgKey
        , string fieldKey, params IFieldElement[] fields)
        {
            // Reads occurrence 1 of the field, and the message attaches the params array rather
            // than this field, so callers decide which fields are highlighted.
            IFieldElement field = module.GetFieldElement(fieldKey, 1);
            // A blank or unparseable value skips the comparison and is reported as not applicable.
            if (cCommonMethods.IsDate(field.ValidateValue))
            {
                // Today's date is formatted with slashes so DateDiffCompare receives both
                // arguments in the same form.
                string now = DateTime.Now.ToString("yyyy/MM/dd");
                // The message is raised only when DateDiffCompare returns a negative result. Zero
                // or a positive result counts as passing.
                if (cCommonMethods.DateDiffCompare(field.ValidateValue.ToString(), now) < 0)
                {
                    messages.Create("000510", msgKey
                    , field.FieldDetail.UserHeader + ": ", 0, fields);
                    return;
                }
            }
            messages.AddNotApplicableMessageKey(msgKey);
        }
        #endregion

        #region HospitalLiving_20b_25b

        private void CheckHospitalLiving_000530(IMessages messages, string msgKey, IFieldElement livingFacility, IFieldElement livingSetting)
        {
            // Both values are compared as exact strings. A blank or padded value never equals "1"
            // and so never triggers.
            string hospital = livingFacility.ValidateValue;
            string setting = livingSetting.ValidateValue;
            List<string> values = new List<string> { "1", "2", "3", "6", "7" };
            // Fires only when the facility value is "1" and the setting is one of 1, 2, 3, 6 or 7.
            // Settings 4, 5, 8 or blank pass.
            if (hospital == "1" && values.Contains(setting))
            {
                // The message has an empty header text and highlights both fields together.
                messages.Create("000530", msgKey, "", 0, new IFieldElement[] { livingFacility, livingSetting });
                return;
            }
            messages.AddNotApplicableMessageKey(msgKey);
            return;
        }
        #endregion

        #region IsValidValue

        /// <summary>
        /// Like every predicate in this region, this uses exact string membership with no trimming
        /// or numeric parsing, so "08", " 8" or blank return false.
        /// </summary>
        private bool IsValidValue_0_1_2_Or_8(string value)
        {
            List<string> values = new List<string> { "0", "1", "2", "8" };
            if (values.Contains(value))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Whens the value.
        /// 000020: Invalid Responsibility for Payment.
        /// Valid values: 0, 1, -50 and -70
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns><c>true</c> if valid, <c>false</c> otherwise.</returns>
        private bool IsValidValue_0_1_50_70(string value)
        {
            // The same set as CheckIsValidLookUpVocationalStatus. It is shared by
            // CheckIsValidValue_000020_0_1_50_70 and CheckResponsibilityForPayment_000020.
            List<string> values = new List<string> { "0", "1", "-50", "-70" };
            if (values.Contains(value))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Whens the value.
        /// 000570: Invalid consent indicator
        /// owner record element required value: None
        /// Requirement Id: 1, 2 or 3.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns><c>true</c> if valid, <c>false</c> otherwise.</returns>
        private bool IsValidValue_1Thru3(string value)
        {
            // Used by CheckFIM_1Thru3_000020 to validate non-blank FIM answers.
            List<string> values = new List<string> { "1", "2", "3" };
            if (values.Contains(value))
            {
                return true;
            }
            return false;
        }

        private bool IsValidValue_1Thru5(string value)
        {
            // The admission-class set accepted for AA records in Check_AdmissionClass_000560.
            List<string> values = new List<string> { "1", "2", "3", "4", "5" };
            if (values.Contains(value))
            {
                return true;
            }
            return false;
        }

        private bool IsValidValue_1Thru7(string value)
        {
            // The score range accepted by CheckFIM_1Thru7_000020 for non-blank answers.
            List<string> values = new List<string> { "1", "2", "3", "4", "5", "6", "7" };
            if (values.Contains(value))
            {
                return true;
            }
            return false;
        }

        private bool IsValidValue_1Thru8(string value)
        {
            List<string> values = new List<string> { "1", "2", "3", "4", "5", "6", "7", "8" };
            if (values.Contains(value))
            {
                return true;
            }
            return false;
        }

        private bool IsValidValue_3Thru8(string value)
        {
            // CheckFIM_001610 uses this on a DA record's payment field to decide whether all FIM
            // fields must be complete.
            List<string> values = new List<string> { "3", "4", "5", "6", "7", "8" };
            if (values.Contains(value))
            {
                return true;
            }
            return false;
        }

        private bool IsValidValue_1_2_3_5(string value)
        {
            // The admission-class set for DA records, which has no "4" unlike the AA set.
            List<string> values = new List<string> { "1", "2", "3", "5" };
            if (values.Contains(value))
            {
                return true;
            }
            return false;
        }

        private bool IsValidValue_1_thru_5_or_8(string value)
        {
            List<string> values = new List<string> { "1", "2", "3", "4", "5", "8" };
            if (values.Contains(value))
            {
                return true;
            }
            return false;
        }

        private bool IsValidValue_1_2_3_Or_8(string value)
        {
            // Backs CheckIsValidValue_1_2_3_Or_8.
            List<string> values = new List<string> { "1", "2", "3", "8" };
            if (values.Contains(value))
            {
                return true;
            }
            return false;
        }

        private bool IsValidValue_2_3_4(string value)
        {
            List<string> values = new List<string> { "2", "3", "4" };
            if (values.Contains(value))
            {
                return true;
            }
            return false;
        }

        private bool IsValidValue_2_3_4_5(string value)
        {
            List<string> values = new List<string> { "2", "3", "4", "5" };
            if (values.Contains(value))
            {
                return true;
            }
            return false;
        }

        #endregion

        #region Code Sets

        /// <summary>
        /// Checks the vocation status 000020.
        /// </summary>
        /// <param name="messages">The messages.</param>
        /// <param name="msgKey">The messages table's responsible record key field.</param>
        /// <param name="vocationStatus">The vocation status.</param>
        private void CheckVocationStatus_000020(IMessages messages, string msgKey, IFieldElement vocationStatus)
        {
            // Blank is accepted; only a non-empty value outside 0, 1, -50 or -70 raises the
            // message.
            string value = vocationStatus.ValidateValue;
            if (value.Length > 0)
            {
                if (!CheckIsValidLookUpVocationalStatus(value))
                {
                    // Shares the VALREFEN_0_1_50_70 message code with the
                    // responsibility-for-payment checks, since the allowed values are the same.
                    messages.Create("VALREFEN_0_1_50_70", msgKey, vocationStatus.FieldDetail.UserHeader, 0, new IFieldElement[] { vocationStatus });
                    return;
                }
            }
            messages.AddNotApplicableMessageKey(msgKey);
            return;
        }
        #endregion

        /// <summary>
        /// Returns the number of empty fields in a given list of IFieldElements.
        /// </summary>
        /// <param name="fieldElements">The field elements.</param>
        /// <returns>The number of empty fields.</returns>
        private int GetCountOfBlankFieldElements(List<IFieldElement> fieldElements)
        {
            // A field counts as blank only when its length is zero, so whitespace-only values are
            // not counted.
            int count = 0;

            foreach (IFieldElement item in fieldElements)
            {
                if (item.ValidateValue.Length == 0)
                {
                    count++;
                }
            }

            return count;
        }

        /// <summary>
        /// Returns true if a list of IFieldElements holds only zeros, only ones,
        /// or a mix of values other than zeros and ones, unless all are -50's or all are -70's.
        /// </summary>
        /// <param name="fieldElements">The field elements.</param>
        /// <returns><c>true</c> if the combination is invalid, <c>false</c> otherwise.</returns>
        private bool Check_Zeros_Ones_Neg50s_Neg70s(List<IFieldElement> fieldElements)
        {
            // Values outside these four strings, including blanks, land in the default case and
            // are counted nowhere.
            int countZeros = 0; // count how many same values we get
            int countOnes = 0;
            int countNeg50s = 0;
            int countNeg70s = 0;

            string value = "";

            foreach (IFieldElement item in fieldElements)
            {
                value = item.ValidateValue;
                switch (value)
                {
                    case "0":
                        countZeros++;
                        break;
                    case "1":
                        countOnes++;
                        break;
                    case "-50":
                        countNeg50s++;
                        break;
                    case "-70":
                        countNeg70s++;
                        break;
                    default:
                        break;
                }
            }

            bool hasInvalidValues = false;

            // all zeros or all ones?
            if (countZeros == fieldElements.Count || countOnes == fieldElements.Count)
            {
                hasInvalidValues = true;
            }

            // are there other values besides 0s and 1s?
            if (countOnes >= 1 || countZeros >= 1)
            {
                if (countOnes + countZeros != fieldElements.Count)
                {
                    hasInvalidValues = true;
                }
            }

            // are there a combination of - 50s?
            if (countNeg50s >= 1 && countNeg50s != fieldElements.Count)
            {
                hasInvalidValues = true;

            }

            // are there a combination of - 70s?
            if (countNeg70s >= 1 && countNeg70s != fieldElements.Count)
            {
                hasInvalidValues = true;
            }

            // Runs last so that a uniform -50 or uniform -70 list clears any earlier flag. An
            // empty list also lands here because 0 equals Count, so it returns false.
            if (countNeg50s == fieldElements.Count || countNeg70s == fieldElements.Count)
            {
                hasInvalidValues = false;
            }

            return hasInvalidValues;
        }

        private void CheckSpouse_A_000520(IMessages messages, string msgKey, IFieldElement spouse, IFieldElement alone)
        {
            string spouseV = spouse.ValidateValue;
            string aloneV = alone.ValidateValue;

            // Fires when the spouse value is "1" and the alone value is anything but "0",
            // including blank. This overload passes no header text.
            if (spouseV == "1" && aloneV != "0")
            {
                messages.Create(msgKey, new IFieldElement[] {
                    spouse, alone
                });
            }
            else
            {
                // Any spouse value other than "1" makes the key not applicable regardless of the
                // alone value.
                messages.AddNotApplicableMessageKey(msgKey);
            }
        }

        private void CheckFamily_B_000520(string msgKey, IMessages messages, string recType, IFieldElement family, IFieldElement alone, IFieldElement facility, IFieldElement acute = null)
        {
            bool triggered = false;
            string familyV = family.ValidateValue;
            string aloneV = alone.ValidateValue;
            string facilityV = facility.ValidateValue;
            // A missing acute field reads as empty text, which never equals "0". With family "1"
            // on a DA record, the condition therefore holds.
            string acuteV = acute != null ? acute.ValidateValue : "";

            // Family, alone and facility are always highlighted. Acute is added only when the DA
            // branch triggers.
            List<IFieldElement> triggerFields = new List<IFieldElement>();
            triggerFields.Add(family);
            triggerFields.Add(alone);
            triggerFields.Add(facility);

            // AA and FA apply the same rule: family "1" requires both alone and facility to be
            // exactly "0", and a blank counts as a conflict.
            if (recType == "AA" && familyV == "1")
            {
                if (aloneV != "0" || facilityV != "0")
                {
                    triggered = true;
                }
            }

            if (recType == "DA" && familyV == "1")
            {

                // DA records also require the acute value to be "0", so any one non-zero or blank
                // field raises the message.
                if (aloneV != "0" || facilityV != "0" || acuteV != "0")
                {
                    triggered = true;
                    triggerFields.Add(acute);
                }
            }

            // Record types other than AA, DA and FA never set triggered and are reported as not
            // applicable.
            if (recType == "FA" && familyV == "1")
            {
                if (aloneV != "0" || facilityV != "0")
                {
                    triggered = true;
                }
            }

            if (triggered == true)
            {
                messages.Create(msgKey, triggerFields.ToArray());
            }
            else
            {
                messages.AddNotApplicableMessageKey(msgKey);
            }
        }

        private void CheckNonFamily_C_000520(IMessages messages, string msgKey, string recType, IFieldElement nonFamily, IFieldElement alone, IFieldElement facility, IFieldElement acute = null)
        {
            bool triggered = false;
            string nonFamilyV = nonFamily.ValidateValue;
            string aloneV = alone.ValidateValue;
            string facilityV = facility.ValidateValue;
            // The same pattern as CheckFamily_B_000520: an omitted acute field reads as empty and
            // so counts as non-zero on DA records.
            string acuteV = acute != null ? acute.ValidateValue : "";

            List<IFieldElement> triggerFields = new List<IFieldElement>();
            triggerFields.Add(nonFamily);
            triggerFields.Add(alone);
            triggerFields.Add(facility);

            // Non-family "1" on an AA record needs both alone and facility to be exactly "0" to
            // pass.
            if (recType == "AA" && nonFamilyV == "1")
            {
                if (aloneV != "0" || facilityV != "0")
                {
                    triggered = true;
                }
            }

            if (recType == "DA" && nonFamilyV == "1")
            {
                // DA additionally checks acute and appends it to the highlighted fields only when
                // the message fires.
                if (aloneV != "0" || facilityV != "0" || acuteV != "0")
                {
                    triggered = true;
                    triggerFields.Add(acute);
                }
            }

            if (recType == "FA" && nonFamilyV == "1")
            {
                if (aloneV != "0" || facilityV != "0")
                {
                    triggered = true;
                }
            }

            if (triggered == true)
            {
                messages.Create(msgKey, triggerFields.ToArray());
            }
            else
            {
                messages.AddNotApplicableMessageKey(msgKey);
            }
        }

        private static void CheckPaid_D_000520(IMessages messages, string msgKey, string recType, IFieldElement paidAttend, IFieldElement alone, IFieldElement facility, IFieldElement acute = null)
        {
            bool triggered = false;
            string paidAttendV = paidAttend.ValidateValue;
            string aloneV = alone.ValidateValue;
            string facilityV = facility.ValidateValue;
            string acuteV = acute != null ? acute.ValidateValue : "";

            List<IFieldElement> triggerFields = new List<IFieldElement>();
            triggerFields.Add(paidAttend);
            triggerFields.Add(alone);
            triggerFields.Add(facility);

            // The AA case raises its message directly and returns, highlighting the same three
            // fields the shared list holds at that point.
            if (recType == "AA" && paidAttendV == "1")
            {
                if (aloneV != "0" || facilityV != "0")
                {
                    messages.Create(msgKey, new IFieldElement[] {
                    paidAttend,
                    alone,
                    facility
                });
                    return;
                }
            }

            if (recType == "DA" && paidAttendV == "1")
            {
                // On DA the acute value joins the test, and an omitted acute field yields empty
                // text, which differs from "0".
                if (aloneV != "0" || facilityV != "0" || acuteV != "0")
                {
                    triggered = true;
                    triggerFields.Add(acute);
                }
            }

            // FA follows the AA rule but reaches the message through the triggered flag.
            if (recType == "FA" && paidAttendV == "1")
            {
                if (aloneV != "0" || facilityV != "0")
                {
                    triggered = true;
                }
            }

            if (triggered == true)
            {
                messages.Create(msgKey, triggerFields.ToArray());
            }
            else
            {
                messages.AddNotApplicableMessageKey(msgKey);
            }
        }

        private static void CheckAlone_E_000520(IMessages messages, string msgKey, string recType, IFieldElement spouse, IFieldElement family, IFieldElement nonFamily, IFieldElement paid, IFieldElement alone, IFieldElement facility, IFieldElement acute = null)
        {
            bool triggered = false;
            string spouseV = spouse.ValidateValue;
            string familyV = family.ValidateValue;
            string nonFamilyV = nonFamily.ValidateValue;
            string paidV = paid.ValidateValue;
            string aloneV = alone.ValidateValue;
            string facilityV = facility.ValidateValue;
            string acuteV = acute != null ? acute.ValidateValue : "";

            // The family field is read for the test but is not in the highlighted list, while
            // alone appears twice.
            List<IFieldElement> triggerFields = new List<IFieldElement>();
            triggerFields.Add(spouse);
            triggerFields.Add(alone); // Alone field included twice in the comparison
            triggerFields.Add(nonFamily);
            triggerFields.Add(paid);
            triggerFields.Add(alone); // Alone field included twice in the comparison
            triggerFields.Add(facility);

            // Alone "1" conflicts with any of spouse, family, non-family, paid or facility not
            // being exactly "0".
            if (recType == "AA" && aloneV == "1")
            {
                if (spouseV != "0" || familyV != "0" || nonFamilyV != "0" || paidV != "0" || facilityV != "0")
                {
                    triggered = true;
                }
            }

            if (recType == "DA" && aloneV == "1")
            {
                // DA adds the acute value to the conflict test and, when it fires, to the
                // highlighted fields.
                if (spouseV != "0" || familyV != "0" || nonFamilyV != "0" || paidV != "0" || facilityV != "0" || acuteV != "0")
                {
                    triggered = true;
                    triggerFields.Add(acute);
                }
            }

            if (recType == "FA" && aloneV == "1")
            {
                if (spouseV != "0" || familyV != "0" || nonFamilyV != "0" || paidV != "0" || facilityV != "0")
                {
                    triggered = true;
                }
            }

            if (triggered == true)
            {
                messages.Create(msgKey, triggerFields.ToArray());
            }
            else
            {
                messages.AddNotApplicableMessageKey(msgKey);
            }
        }

        private static void CheckFacility_F_000520(IMessages messages, string msgKey, string recType, IFieldElement family, IFieldElement nonFam, IFieldElement paid, IFieldElement alone, IFieldElement facility, IFieldElement acute = null)
        {
            bool triggered = false;
            string familyV = family.ValidateValue;
            string nonFamilyV = nonFam.ValidateValue;
            string paidV = paid.ValidateValue;
            string aloneV = alone.ValidateValue;
            string facilityV = facility.ValidateValue;
            string acuteV = acute != null ? acute.ValidateValue : "";

            // Spouse is not a parameter of this check. Facility "1" is compared against family,
            // non-family, paid and alone only.
            List<IFieldElement> triggerFields = new List<IFieldElement>();
            triggerFields.Add(family);
            triggerFields.Add(nonFam);
            triggerFields.Add(paid);
            triggerFields.Add(alone);
            triggerFields.Add(facility);

            // Worked example: facility "1" with family "0", non-family "0", paid "1" and alone "0"
            // fires, because paid is not "0".
            if (recType == "AA" && facilityV == "1")
            {
                if (familyV != "0" || nonFamilyV != "0" || paidV != "0" || aloneV != "0")
                {
                    triggered = true;
                }
            }

            if (recType == "DA" && facilityV == "1")
            {
                // On DA the acute value must also be "0", or blank when no acute field is supplied
                // still fails.
                if (familyV != "0" || nonFamilyV != "0" || paidV != "0" || aloneV != "0" || acuteV != "0")
                {
                    triggered = true;
                    triggerFields.Add(acute);
                }
            }

            if (recType == "FA" && facilityV == "1")
            {
                if (familyV != "0" || nonFamilyV != "0" || paidV != "0" || aloneV != "0")
                {
                    triggered = true;
                }
            }

            if (triggered == true)
            {
                messages.Create(msgKey, triggerFields.ToArray());
            }
            else
            {
                messages.AddNotApplicableMessageKey(msgKey);
            }
        }

        private void Check_AdmissionClass_000560(IMessages messages, string recType, IFieldElement admitClass)
        {
            string admitClassV = admitClass.ValidateValue;
            bool check = false;
            // AA accepts 1 through 5 and DA accepts 1, 2, 3 or 5, so a blank admission class on
            // these records also raises the message.
            if (recType == "AA" && !IsValidValue_1Thru5(admitClassV))
            {
                check = true;
            }
            if (recType == "DA" && !IsValidValue_1_2_3_5(admitClassV))
            {
                check = true;
            }
            // Record types other than AA and DA leave check false and always record 000560 as not
            // applicable. The message key is fixed rather than passed in.
            if (check == true)
            {
                messages.Create("000560", new IFieldElement[] {
                    admitClass
                });
            }
            else
            {
                messages.AddNotApplicableMessageKey("000560");
            }
        }

        private void CheckFIM_1Thru7_000020(IMessages messages, IModule module, string msgKey, IFieldElement field)
        {

            // Fields FK100208 and FK100908 are read as birth and admission dates at occurrence 1
            // to decide whether FIM scoring applies.
            IFieldElement birthDate = module.GetFieldElement("FK100208", 1);
            IFieldElement admitDate = module.GetFieldElement("FK100908", 1);
            string birthDateV = birthDate.ValidateValue;
            string admitDateV = admitDate.ValidateValue;
            string current = field.ValidateValue;

            // Fires only when the age exceeds 13, the answer is non-blank and it lies outside 1
            // through 7. Younger patients and blanks are not applicable.
            if (IsAgeGreaterThan13(birthDateV, admitDateV) && current.Length > 0 && !IsValidValue_1Thru7(current))
            {
                messages.Create("FIM_000020", msgKey, field.FieldDetail.UserHeader + ". ", 0, new IFieldElement[] {
                    field
                });
            }
            else
            {
                messages.AddNotApplicableMessageKey(msgKey);
            }
        }

        private void CheckFIM_1Thru3_000020(IMessages messages, IModule module, string msgKey, IFieldElement field)
        {
            IFieldElement birthDate = module.GetFieldElement("FK100208", 1);
            IFieldElement admitDate = module.GetFieldElement("FK100908", 1);
            string birthDateV = birthDate.ValidateValue;
            string admitDateV = admitDate.ValidateValue;
            string current = field.ValidateValue;

            // Same age and blank gate as the 1-through-7 check, but the allowed answers are 1, 2
            // or 3.
            if (IsAgeGreaterThan13(birthDateV, admitDateV) && current.Length > 0 && !IsValidValue_1Thru3(current))
            {
                messages.Create("VALREFEN_1_2_3", msgKey, field.FieldDetail.UserHeader, 0, new IFieldElement[] { field });
            }
            else
            {
                messages.AddNotApplicableMessageKey(msgKey);
            }
        }

        private void CheckFIM_000021(IMessages messages, IModule module, string msgKey, IFieldElement field)
        {
            IFieldElement birthDate = module.GetFieldElement("FK100208", 1);
            IFieldElement admitDate = module.GetFieldElement("FK100908", 1);
            string birthDateV = birthDate.ValidateValue;
            string admitDateV = admitDate.ValidateValue;
            string current = field.ValidateValue;

            // The reverse gate: a non-blank answer is flagged when age is 13 or under. Unparseable
            // dates also count here because GetAge then returns 0.
            if (IsAgeGreaterThan13(birthDateV, admitDateV) == false && current.Length > 0)
            {
                // The birth and admission date fields are highlighted with the answer so the user
                // can correct either side.
                messages.Create("FIM_000021", msgKey, field.FieldDetail.UserHeader + ":", 0, new IFieldElement[] {
                    field, birthDate, admitDate
                });
            }
            else
            {
                messages.AddNotApplicableMessageKey(msgKey);
            }
        }

        private void CheckFIM_001610(IMessages messages, IModule module, IFieldElement field)
        {
            // Any other record type returns without raising a message or recording 001610 as not
            // applicable.
            string record = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];
            if (record != "AA" && record != "DA" && record != "FA")
            {// Validations only apply to adult records
                return;
            }
            // Get the birth and admission dates
            IFieldElement birthDate = module.GetFieldElement("FK100208", 1);
            IFieldElement admitDate = module.GetFieldElement("FK100908", 1);
            string birthDateV = birthDate.ValidateValue;
            string admitDateV = admitDate.ValidateValue;
            string respForPaym = "";
            // Only DA records read the payment field. For AA and FA the value stays empty and is
            // not consulted.
            if (record == "DA")
            {
                respForPaym = module.GetFieldElement("FK100915", 1).ValidateValue;
            }
            List<IFieldElement> instruments = GetFIM_InstrumentsList(module); // Get the list of FIM Instrument Elements.
            int countOfFieldsWithData = 0;
            bool triggered = false;
            // When age is 13 or under, or the dates are invalid, no counting happens and the key
            // is recorded as not applicable.
            if (IsAgeGreaterThan13(birthDateV, admitDateV) == true)
            {// if the age is valid perform tests based on valid fields
                foreach (IFieldElement item in instruments)
                {
                    if (item.ValidateValue.Length > 0)
                    {
                        countOfFieldsWithData += 1;
                    }
                }
                // Check Adult_Admit and Referral records
                if (record == "AA" || record == "FA")
                {
                    // Partial completion is the error. Example: with 21 instruments, 5 filled
                    // triggers, while 0 or 21 filled pass.
                    if (countOfFieldsWithData > 0 && countOfFieldsWithData != instruments.Count)
                    {
                        triggered = true;
                    }
                }
                // Check Adult_Discharge Records
                if (record == "DA" && IsValidValue_3Thru8(respForPaym))
                { // RespPay complete or condition scaling. So all FIM fields must be completed
                    if (countOfFieldsWithData > 0 && countOfFieldsWithData != instruments.Count)
                    {
                        triggered = true;
                    }
                }
            }
            if (triggered == true)
            {
                // Indexes 0 through 20 are read directly, so the instrument list must hold at
                // least 21 entries when the message fires.
                messages.Create("001610", new IFieldElement[] {
                    instruments[0], instruments[1],instruments[2],instruments[3], instruments[4],instruments[5],
                    instruments[6], instruments[7],instruments[8],instruments[9], instruments[10],instruments[11],
                    instruments[12], instruments[13],instruments[14],instruments[15], instruments[16],instruments[17],
                    instruments[18], instruments[19],instruments[20]
                });
            }
            else
            {
                messages.AddNotApplicableMessageKey("001610");
            }
        }

        #region CheckForBSD_Edits

        private bool CheckIsValidLookUpVocationalStatus(string value)
        {
            // Exact string membership; blank is handled by the caller before this is reached.
            List<string> values = new List<string> { "0", "1", "-50", "-70" };
            if (values.Contains(value))
            {
                return true;
            }
            return false;
        }

        private void CheckReferralSourceFacilityNumber_23B_000690(IModule module, IMessages messages, string msgKey)
        {
            string record = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];
            // Only AA records are checked. Others return without recording the key at all.
            if (record != "AA")
            {
                return;
            }
            // Get referral source province code and facility number from module
            IFieldElement referralPcode = module.GetFieldElement("FK100910", 1);
            IFieldElement referralFacilityNum = module.GetFieldElement("FK100911", 1);
            string referralPcodeV = referralPcode.ValidateValue;
            string referralFacilityNumV = referralFacilityNum.ValidateValue;
            // Converts the province code to the single character a valid facility number should
            // start with. Unknown or blank codes give empty text.
            string facilityNC = GetProvinceNumericCode(referralPcodeV);
            // A blank facility number is always not applicable.
            if (referralFacilityNumV.Length > 0)
            {
                // is first digit equal the provincial code and not Unknown?
                if (cCommonMethods.SubString(referralFacilityNumV, 0, 1) != facilityNC &&
                    referralFacilityNumV != "99999" || cCommonMethods.Right(referralFacilityNumV, 4) == "ZZZZ")
                {// Pcode not match have to get the FacilityNumber Numeric code and match with first character
                    messages.Create("000690", msgKey, "", 0, new IFieldElement[] {
                                referralPcode,referralFacilityNum });
                    return;
                }
            }
            messages.AddNotApplicableMessageKey(msgKey);
        }

        private string GetProvinceNumericCode(string value)
        {
            // Returns empty text for blank input and for any code missing from the switch.
            // Matching is case-sensitive, so "on" also returns empty.
            if (value.Length > 0)
            {
                switch (value)
                {
                    case "NL":
                        return "0";
                    case "PE":
                        return "1";
                    case "NS":
                        return "2";
                    case "NB":
                        return "3";
                    case "QC":
                        return "4";
                    case "ON":
                        return "5";
                    case "MB":
                        return "6";
                    case "SK":
                        return "7";
                    case "AB":
                        return "8";
                    case "BC":
                        return "9";
                    case "NT":
                        return "N";
                    case "YT":
                        return "Y";
                    case "NU":
                        return "V";

                }
            }
            return "";
        }

        private void CheckResponsibilityForPayment_000020(IMessages messages, IModule module, string msgKey, IFieldElement field)
        {
            string record = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];
            // Records other than AA and DA exit without recording the key.
            if (record != "AA" && record != "DA")
            {
                return;
            }
            string currentV = field.ValidateValue;
            // Blank passes; a non-empty value outside 0, 1, -50 or -70 raises the shared
            // VALREFEN_0_1_50_70 message.
            if (currentV.Length > 0 && !IsValidValue_0_1_50_70(currentV))
            {
                messages.Create("VALREFEN_0_1_50_70", msgKey, field.FieldDetail.UserHeader, 0, new IFieldElement[] { field });
                return;
            }
            messages.AddNotApplicableMessageKey(msgKey);
            return;
        }

        private void CheckMustBeSpaces_001710(IMessages messages, string msgKey, IFieldElement field)
        {
            // Trimming lets whitespace-only values count as spaces, while any visible character
            // raises 001710.
            if (field.ValidateValue.Trim().Length != 0)
            {
                messages.Create("001710", msgKey, field.FieldDetail.UserHeader + ". ", 0, new IFieldElement[] { field });
                return;
            }
            else
            {
                messages.AddNotApplicableMessageKey(msgKey);
            }
        }

        #endregion
    }
}
