/*
 * Implements a set of data-quality edit rules over patient-record fields, overriding rules
 * inherited from DAD_EditMethods2016. Most public methods test one or more IFieldEdit values and
 * then do one of two things: call messages.Create with a rule key and the fields involved and
 * return at once, or call messages.AddNotApplicableMessageKey with the same key. Several overrides
 * have empty bodies, so for those rules neither call is made. The diagnosis-level rules take an
 * occurrence number: a positive one selects a single 1-based entry, and zero walks every entry
 * through a private Check helper, stopping at the first that raises. Related lists are indexed by
 * a field's OccurrenceNumber minus one, so callers must pass parallel lists in occurrence order.
 */
using System;
using System.Collections.Generic;
using LORLANIX.Common;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess.Cache.LookUps;

namespace LORLANIX.EditsRules
{
    public partial class DAD_EditMethods2018 : DAD_EditMethods2016
    {
        #region constructors

        /// <summary>
        /// Adds no state of its own; the cached lookups are handed straight to the base rule set.
        /// </summary>
        internal DAD_EditMethods2018(CachedLookUps cachedLookUps) : base(cachedLookUps)
        { }

        /// <summary>
        /// True only when the value's first two characters are "64" or "65", e.g. "6412" gives true
        /// and "6612" gives false.
        /// </summary>
        protected bool CheckPatientServices_64_65(IFieldEdit patientService)
        {
            if (cCommonMethods.Left(patientService.ValidateValue, 2) == "64" || cCommonMethods.Left(patientService.ValidateValue, 2) == "65")
                return true;

            return false;
        }

        #endregion

        #region private methods
        /// <summary>
        /// Joins the parts with no validation, e.g. "2","0","1","8","0","3","1","5" gives
        /// "2018/03/15"; empty parts still leave both slashes in place.
        /// </summary>
        private string GetProject340_StrokeSymptomOnsetDate(string projectField13, string projectField14, string projectField15, string projectField16,
                                                            string projectField17, string projectField18, string projectField19, string projectField20)
        {
            return (projectField13 + projectField14 + projectField15 + projectField16 + "/" + projectField17 + projectField18 + "/" + projectField19 + projectField20);
        }

        /// <summary>
        /// Joins the four parts as HH:MM-style text, e.g. "1","4","0","5" gives "14:05"; no range
        /// check is made.
        /// </summary>
        private string GetProject340_StrokeSymptomOnsetTime(string projectField21, string projectField22, string projectField23, string projectField24)
        {
            return (projectField21 + projectField22 + ":" + projectField23 + projectField24);
        }

        /// <summary>
        /// Returns true at the first disallowed character; empty input returns false. Allowed
        /// characters are digits, upper-case letters, space, hyphen, period, apostrophe and
        /// ampersand, so "O'NEIL &amp; CO." gives false and "Smith" gives true because of its
        /// lower-case letters.
        /// </summary>
        private bool CheckInvalidChar_Other(string value)
        {
            if (value.Length == 0)
                return false;

            char[] chars = value.ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                // Char.IsNumber accepts any Unicode numeric character, not only the ASCII digits
                // 0–9.
                if (!Char.IsNumber(chars[i]) && !Char.IsUpper(chars[i]) && chars[i] != ' ' &&
                    chars[i] != '-' && chars[i] != '.' && chars[i] != '\'' && chars[i] != '&')
                    return true;
            }
            return false;
        }

        /// <summary>
        /// A wider set than CheckInvalidChar_Other: letters of either case, digits and the listed
        /// punctuation are accepted. For example, "Lot_12/B" gives false and "A#1" gives true
        /// because '#' is not listed.
        /// </summary>
        private bool CheckInvalidChar_Number(string value)
        {
            if (value.Length == 0)
                return false;

            char[] chars = value.ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                if (!Char.IsNumber(chars[i]) && !Char.IsLetter(chars[i]) && chars[i] != '_' && chars[i] != ' ' &&
                    chars[i] != '-' && chars[i] != '.' && chars[i] != '\'' && chars[i] != '%' && chars[i] != '&' &&
                    chars[i] != '+' && chars[i] != '/' && chars[i] != '$' && chars[i] != ']' && chars[i] != '[' && chars[i] != ')' &&
                    chars[i] != '>' && chars[i] != '¸' && chars[i] != '¸' && chars[i] != 'É' && chars[i] != 'Ç' && chars[i] != 'ç')
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Looks for "é", "É" and "/" and stores each InStr result plus one. It returns false when
        /// none of them is found or when any position is at least the string's length. Otherwise it
        /// checks the leading characters against two prefix patterns.
        /// </summary>
        private bool CheckProductLotMatchConditions(string value)
        {
            int eAccent = cCommonMethods.InStr(value, "é") + 1;
            int EAccent = cCommonMethods.InStr(value, "É") + 1;
            int Slash = cCommonMethods.InStr(value, "/") + 1;
            if ((eAccent<1 && EAccent <1 && Slash < 1) || (eAccent >= value.Length || EAccent >= value.Length || Slash >= value.Length))
            {
                return false;
            }
            else
            {
                // These single characters come from cCommonMethods.Left and SubString with the
                // positions shown. The two patterns read different positions for the "+".
                string FirstVal = cCommonMethods.Left(value, 1);
                string SecondVal = cCommonMethods.SubString(value, 2, 1);
                string ThirdVal = cCommonMethods.SubString(value, 3, 1);

                if ((FirstVal == "]" || FirstVal == "¸") && ThirdVal == "+")
                {
                    return true;
                }

                if ((FirstVal == "Ç" || FirstVal == "ç") && SecondVal == "+")
                {
                    return true;
                }
                return false;
            }
        }
        #endregion

        #region methods
        /// <summary>
        /// Only institution types "2" and "3" are checked. Any other type, or a date that fails
        /// IsDate, falls through to not applicable.
        /// </summary>
        public override void TotalLengthOfStay_02_02_59(IMessages messages, string institutionType, IFieldEdit admissionDate, IFieldEdit dischargeDate)
        {
            if (institutionType == "3" || institutionType == "2")
            {
                if (cCommonMethods.IsDate(admissionDate.ValidateValue) && cCommonMethods.IsDate(dischargeDate.ValidateValue))
                {
                    // The subtraction runs admission minus discharge, and Math.Abs makes the order
                    // irrelevant. A stay of 5000 days raises the message; one of 4999 days does
                    // not.
                    TimeSpan totalLengthOfStayRange = cCommonMethods.ParseDateTime(admissionDate.ValidateValue).Subtract(cCommonMethods.ParseDateTime(dischargeDate.ValidateValue));
                    if (Math.Abs((totalLengthOfStayRange.Days)) > 4999)
                    {
                        messages.Create("02 02 59_2018", admissionDate, dischargeDate);
                        return;
                    }
                }
            }
            messages.AddNotApplicableMessageKey("02 02 59_2018");
        }

        /// <summary>
        /// Values that are not decimal, or are empty, are never flagged here. They skip straight to
        /// not applicable.
        /// </summary>
        public override void Height_03_28_05(IMessages messages, IFieldEdit height)
        {
            if (cCommonMethods.IsDecimal(height.ValidateValue) && height.ValidateValue.Length > 0)
            {
                Double heightNumber = cCommonMethods.ParseDouble(height.ValidateValue);
                // Raises on more than one digit after the period or a value outside 0.1–9999.9.
                // For example, "170.25" raises, "170.5" passes, and "0.05" raises as too small.
                if ((height.ValidateValue.IndexOf(".") >= 0 && (height.ValidateValue.Substring(height.ValidateValue.IndexOf(".") + 1)).Length > 1) || heightNumber < 0.1 || heightNumber > 9999.9)
                {
                    messages.Create("03 28 05", height);
                    return;
                }
            }
            messages.AddNotApplicableMessageKey("03 28 05");
        }

        /// <summary>
        /// Only blank weights are exempt. Non-decimal text keeps weightNumber at 0, so "abc" falls
        /// below 0.001 and raises.
        /// </summary>
        public override void Weight_03_29_05_A(IMessages messages, IFieldEdit weight)
        {
            if (weight.ValidateValue.Length > 0)
            {
                Double weightNumber = 0;
                if (cCommonMethods.IsDecimal(weight.ValidateValue))
                {
                    weightNumber = cCommonMethods.ParseDouble(weight.ValidateValue);
                }
                // The bounds are inclusive: 0.001 and 999.999 pass, while 1000 raises.
                if (weightNumber < 0.001 || weightNumber > 999.999)
                {
                    messages.Create("03 29 05A", weight);
                    return;
                }
            }
            messages.AddNotApplicableMessageKey("03 29 05A");
        }

        /// <summary>
        /// Entry code "S" (any case) is always excluded. Otherwise the rule applies to entry code
        /// "N" or an age under 29 days, and only when the birth date is a valid date.
        /// </summary>
        public override void Weight_03_29_05_B(IMessages messages, int ageDays, IFieldEdit weight, IFieldEdit entryCode, IFieldEdit birthDate)
        {
            if (entryCode.ValidateValue.ToUpper() != "S")
            {
                if (entryCode.ValidateValue.ToUpper() == "N" || ageDays < 29) // aged less than 29 days
                {
                    if (cCommonMethods.IsDate(birthDate.ValidateValue))
                    {
                        Double weightNumber = 0;
                        if (cCommonMethods.IsDecimal(weight.ValidateValue))
                        {
                            weightNumber = cCommonMethods.ParseDouble(weight.ValidateValue);
                        }
                        // The newborn range is 0.001–9.000. A blank or non-decimal weight counts
                        // as 0 and raises, and so does "9.5".
                        if (weightNumber < 0.001 || weightNumber > 9.000)
                        {
                            messages.Create("03 29 05B", weight);
                            return;
                        }
                    }
                }
            }
            messages.AddNotApplicableMessageKey("03 29 05B");
        }

        /// <summary>
        /// Uses the same gating as Weight_03_29_05_B but raises only when the weight field is empty
        /// and the birth date is valid.
        /// </summary>
        public override void Weight_03_29_52(IMessages messages, int ageDays, IFieldEdit weight, IFieldEdit entryCode, IFieldEdit birthDate)
        {
            if (entryCode.ValidateValue.ToUpper() != "S")
            {
                if (entryCode.ValidateValue.ToUpper() == "N" || ageDays < 29) // aged less than 29 days
                {
                    if (cCommonMethods.IsDate(birthDate.ValidateValue) && weight.ValidateValue.Length == 0)
                    {
                        messages.Create("03 29 52", weight, entryCode);
                        return;
                    }
                }
            }
            messages.AddNotApplicableMessageKey("03 29 52");
        }

        /// <summary>
        /// Applies only to entry code "N" with a weight strictly between 0.001 and 2.5, so exactly
        /// 2.5 is never checked. It raises unless some diagnosis both starts with P070 or P071 and
        /// carries a type in the set.
        /// </summary>
        public override void Weight_03_29_57(IMessages messages, IFieldEdit weight, IFieldEdit entryCode, List<IFieldEdit> diagnosisCodes, List<IFieldEdit> diagnosisTypes)
        {
            bool found = false;
            Double weightNumber = 0;
            if (cCommonMethods.IsDecimal(weight.ValidateValue))
            {
                weightNumber = cCommonMethods.ParseDouble(weight.ValidateValue);
            }

            if ((entryCode.ValidateValue.ToUpper() == "N") && (weightNumber > 0.001 && weightNumber < 2.5))
            {
                HashSet<string> diagnosisTypeCodes = new HashSet<string>() { "M", "1", "W", "X", "Y" };
                foreach (IFieldEdit code in diagnosisCodes)
                {
                    // Each diagnosis's type is read from diagnosisTypes at its OccurrenceNumber
                    // minus one, so the two lists must line up. For example, code "P0701" with
                    // type "1" clears the rule, while the same code with type "3" does not.
                    if (code.Left(4) == "P070" || code.Left(4) == "P071")
                    {
                        if (diagnosisTypeCodes.Contains(diagnosisTypes[code.OccurrenceNumber - 1].ValidateValue.ToUpper()))
                        {
                            found = true;
                        }
                    }
                }
                if (!found)
                {
                    messages.Create("03 29 57", weight, entryCode);
                    return;
                }
            }
            messages.AddNotApplicableMessageKey("03 29 57");
        }

        /// <summary>
        /// This override has an empty body, so no message and no not-applicable key are recorded
        /// for this rule.
        /// </summary>
        public override void InstitutionFrom_04_04_52(IMessages messages, IFieldEdit institutionFrom, IFieldEdit institutionNumber)
        {
            // obsolete
        }

        /// <summary>
        /// Skips when either time is the "99:99" value or when any date or time fails IsDate or
        /// IsTime. Date and time are joined with a space before parsing.
        /// </summary>
        public override void DatePatientLeftED_04_13_17_C(IMessages messages, IFieldEdit datePatientLeftED, IFieldEdit timePatientLeftED, IFieldEdit sCUAdmitDate, IFieldEdit sCUAdmitTime)
        {
            if ((sCUAdmitTime.ValidateValue != "99:99") && (timePatientLeftED.ValidateValue != "99:99") &&
                (cCommonMethods.IsDate(datePatientLeftED.ValidateValue)) && (cCommonMethods.IsTime(timePatientLeftED.ValidateValue)) &&
                (cCommonMethods.IsDate(sCUAdmitDate.ValidateValue)) && (cCommonMethods.IsTime(sCUAdmitTime.ValidateValue)))
            {

                // Raises only when the SCU admission is strictly earlier than the ED departure;
                // equal instants pass.
                if (DateTime.Compare(cCommonMethods.ParseDateTime(sCUAdmitDate.ValidateValue + " " + sCUAdmitTime.ValidateValue),
                        cCommonMethods.ParseDateTime(datePatientLeftED.ValidateValue + " " + timePatientLeftED.ValidateValue)) < 0)
                {
                    messages.Create("04 13 17C", datePatientLeftED, timePatientLeftED, sCUAdmitDate, sCUAdmitTime);
                    return;
                }
            }
            messages.AddNotApplicableMessageKey("04 13 17C");
        }
        /// <summary>
        /// A date-only companion to DatePatientLeftED_04_13_04_C. Both dates must be valid and both
        /// time fields non-empty.
        /// </summary>
        public override void DatePatientLeftEd_04_13_04(IMessages messages, IFieldEdit datePatientLeftED, IFieldEdit timePatientLeftED, IFieldEdit sCUAdmitDate, IFieldEdit sCUAdmitTime)
        {
            if (cCommonMethods.IsDate(sCUAdmitDate.ValidateValue) && cCommonMethods.IsDate(datePatientLeftED.ValidateValue))
            {
                bool dateTime = false;

                if (timePatientLeftED.ValidateValue.Length > 0 && sCUAdmitTime.ValidateValue.Length > 0)
                {
                    // dateTime becomes true only when the SCU time is not a valid time but
                    // IsTimeUnknown accepts it, and the ED time is either valid or unknown.
                    // Otherwise the rule falls to not applicable.
                    if (!cCommonMethods.IsTime(sCUAdmitTime.ValidateValue) && cCommonMethods.IsTimeUnknown(sCUAdmitTime.ValidateValue))
                    {
                        if (cCommonMethods.IsTime(timePatientLeftED.ValidateValue) || cCommonMethods.IsTimeUnknown(timePatientLeftED.ValidateValue))
                        {
                            dateTime = true;
                        }
                    }
                    // Only the dates are compared, so an SCU admission on the same day as the ED
                    // departure never raises.
                    if (dateTime && DateTime.Compare(cCommonMethods.ParseDateTime(sCUAdmitDate.ValidateValue), cCommonMethods.ParseDateTime(datePatientLeftED.ValidateValue)) < 0)
                    {
                        messages.Create("04 13 04", datePatientLeftED, timePatientLeftED, sCUAdmitDate, sCUAdmitTime);
                        return;
                    }
                }
            }
            messages.AddNotApplicableMessageKey("04 13 04");
        }
        /// <summary>
        /// Empty body, like the other rules marked obsolete; nothing is recorded.
        /// </summary>
        public override void InstitutionTo_05_04_52(IMessages messages, IFieldEdit institutionTo, IFieldEdit institutionNumber)
        {
            // obsolete
        }
        /// <summary>
        /// Raises when institutionTo is filled in although the disposition is one of the listed
        /// codes. The comparison is exact, so "5" does not match "05".
        /// </summary>
        public override void InstitutionTo_05_04_51(IMessages messages, IFieldEdit institutionTo, IFieldEdit dischargeDisposition)
        {
            HashSet<string> dischargeDispositionCodes = new HashSet<string>() { "05", "08", "09", "61", "62", "65", "66", "67", "72", "73", "74" };
            if (dischargeDispositionCodes.Contains(dischargeDisposition.ValidateValue) && institutionTo.ValidateValue.Length > 0)
            {
                messages.Create("05 04 51_2018", institutionTo, dischargeDisposition);
                return;
            }
            messages.AddNotApplicableMessageKey("05 04 51_2018");
        }
        /// <summary>
        /// Empty override; no message or key is recorded.
        /// </summary>
        public override void InstitutionTo_05_04_05_A(IMessages messages, string institutionToType, IFieldEdit institutionTo, IFieldEdit dischargeDisposition)
        {
            // obsolete
        }
        /// <summary>
        /// Empty override; no message or key is recorded.
        /// </summary>
        public override void InstitutionTo_05_04_50(IMessages messages, string institutionToType, IFieldEdit institutionTo, IFieldEdit dischargeDisposition)
        {
            // obsolete
        }
        /// <summary>
        /// The reverse of InstitutionTo_05_04_51: dispositions "10", "20", "30" and "40" require
        /// institutionTo, and a blank value raises.
        /// </summary>
        public override void InstitutionTo_05_04_05_C(IMessages messages, IFieldEdit institutionTo, IFieldEdit dischargeDisposition)
        {
            HashSet<string> dischargeDispositionCodes = new HashSet<string>() { "10", "20", "30", "40" };
            if (dischargeDispositionCodes.Contains(dischargeDisposition.ValidateValue) && institutionTo.ValidateValue.Length == 0)
            {
                messages.Create("05 04 05C", institutionTo, dischargeDisposition);
                return;
            }
            messages.AddNotApplicableMessageKey("05 04 05C");
        }

        /// <summary>
        /// institutionToType is supplied by the caller as a string, not read from a field here.
        /// With disposition "04" and a non-empty institutionTo, any type outside the set raises.
        /// </summary>
        public override void InstitutionTo_05_04_05_D(IMessages messages, string institutionToType, IFieldEdit institutionTo, IFieldEdit dischargeDisposition)
        {
            HashSet<string> institutionID = new HashSet<string>() { "0", "6", "8", "E", "F", "G", "H", "J", "M", "N", "S", "U" };
            if (institutionTo.ValidateValue.Length > 0 && dischargeDisposition.ValidateValue == "04" && !institutionID.Contains(institutionToType))
            {
                messages.Create("05 04 05D", dischargeDisposition, institutionTo);
                return;
            }
            messages.AddNotApplicableMessageKey("05 04 05D");
        }

        /// <summary>
        /// A blank disposition is not flagged by this rule. Any non-blank value outside the set
        /// raises, including case or padding variants such as "4" or " 04".
        /// </summary>
        public override void DischargeDisposition_05_05_05_A(IMessages messages, IFieldEdit dischargeDisposition, IFieldEdit institutionNumber)
        {
            HashSet<string> dischargeDispositionCodes = new HashSet<string>() { "04", "05", "08", "09", "10", "20", "30", "40",
                "61", "62", "65", "66", "67", "72", "73", "74", "90" };
            if (dischargeDisposition.ValidateValue.Length > 0 && !dischargeDispositionCodes.Contains(dischargeDisposition.ValidateValue))
            {
                messages.Create("05 05 05A_2018", dischargeDisposition, institutionNumber);
                return;
            }
            messages.AddNotApplicableMessageKey("05 05 05A_2018");
        }

        /// <summary>
        /// The scan stops at the first diagnosis starting with Z5181, so results holds exactly that
        /// code. The disposition is then added and the message raised unless it is "73".
        /// </summary>
        public override void DischargeDisposition_05_05_05_E(IMessages messages, IFieldEdit dischargeDisposition, List<IFieldEdit> diagnosisCodes)
        {
            List<IFieldEdit> results = new List<IFieldEdit>();
            bool found = false;
            foreach (IFieldEdit code in diagnosisCodes)
            {
                if (code.Left(5) == "Z5181")
                {
                    found = true;
                    results.Add(code);
                    break;
                }
            }
            if (found && dischargeDisposition.ValidateValue != "73")
            {
                results.Add(dischargeDisposition);
                messages.Create("05 05 05E", results.ToArray());
                return;
            }
            messages.AddNotApplicableMessageKey("05 05 05E");
        }

        /// <summary>
        /// Raises for disposition "73" when no diagnosis starts with Z5181. Because every scanned
        /// code is added before the test, a raised message lists all diagnosis fields followed by
        /// the disposition; with no diagnoses, only the disposition is listed.
        /// </summary>
        public override void DischargeDisposition_05_05_05_F(IMessages messages, IFieldEdit dischargeDisposition, List<IFieldEdit> diagnosisCodes)
        {
            List<IFieldEdit> results = new List<IFieldEdit>();
            bool found = false;
            foreach (IFieldEdit code in diagnosisCodes)
            {
                results.Add(code);
                if (code.Left(5) == "Z5181")
                {
                    found = true;
                    break;
                }
            }
            if (!found && dischargeDisposition.ValidateValue == "73")
            {
                results.Add(dischargeDisposition);
                messages.Create("05 05 05F", results.ToArray());
                return;
            }
            messages.AddNotApplicableMessageKey("05 05 05F");
        }


        /// <summary>
        /// Requires all five conditions: the institution number's first character is in the list,
        /// institution type is "1", the service starts with "54", the age is over one day, and the
        /// entry code is not "N". An age of exactly 1 day does not raise.
        /// </summary>
        public override void MainPatientService_07_01_54(IMessages messages, string institutionType, int ageDays, IFieldEdit mainPatientService, IFieldEdit institutionNumber, IFieldEdit entryCode)
        {
            HashSet<string> list = new HashSet<string>() { "0", "1", "2", "5", "6", "7", "9" };
            string institutionNum = institutionNumber.Left(1);

            if (list.Contains(institutionNum) && institutionType == "1" &&
                cCommonMethods.Left(mainPatientService.ValidateValue, 2) == "54" &&
                ageDays > 1 && entryCode.ValidateValue.ToUpper() != "N")
            {
                messages.Create("07 01 54_2018", mainPatientService, institutionNumber, entryCode);
                return;
            }
            messages.AddNotApplicableMessageKey("07 01 54_2018");
        }
        /// <summary>
        /// Like MainPatientService_07_01_54 but uses a different set of institution-number first
        /// characters and has no age condition.
        /// </summary>
        public override void MainPatientService_07_01_55(IMessages messages, string institutionType, IFieldEdit mainPatientService, IFieldEdit institutionNumber, IFieldEdit entryCode)
        {
            HashSet<string> list = new HashSet<string>() { "3", "8", "N", "V", "Y" };
            string institutionNum = institutionNumber.Left(1);

            if (list.Contains(institutionNum) && institutionType == "1" &&
                cCommonMethods.Left(mainPatientService.ValidateValue, 2) == "54" && entryCode.ValidateValue.ToUpper() != "N")
            {
                messages.Create("07 01 55_2018", mainPatientService, institutionNumber, entryCode);
                return;
            }
            messages.AddNotApplicableMessageKey("07 01 55_2018");
        }
        /// <summary>
        /// Empty override; no message or key is recorded.
        /// </summary>
        public override void Weight_07_03_05_A(IMessages messages, IFieldEdit weight)
        {
            // obsolete
        }

        /// <summary>
        /// Empty override; no message or key is recorded.
        /// </summary>
        public override void Weight_07_03_05_B(IMessages messages, int ageDays, IFieldEdit weight)
        {
            // obsolete
        }
        /// <summary>
        /// Empty override; no message or key is recorded.
        /// </summary>
        public override void Weight_07_03_52(IMessages messages, int ageDays, IFieldEdit weight, IFieldEdit entryCode)
        {
            // obsolete
        }
        /// <summary>
        /// Empty override; no message or key is recorded.
        /// </summary>
        public override void Weight_07_03_57(IMessages messages, IFieldEdit weight, IFieldEdit entryCode, List<IFieldEdit> diagnosisCodes, List<IFieldEdit> diagnosisTypes)
        {
            // obsolete
        }

        /// <summary>
        /// Negative occurrence numbers do nothing. Each Check call that does not raise calls
        /// AddNotApplicableMessageKey, so a full scan makes that call once per non-raising prefix
        /// before any hit.
        /// </summary>
        public override void DiagnosisPrefix_10_01_54(IMessages messages, int occurrenceNumber, string institutionType, List<IFieldEdit> diagnosisPrefixes,
            List<IFieldEdit> diagnosisCodes, List<IFieldEdit> diagnosisTypes, List<IFieldEdit> interventionLocations,
            List<IFieldEdit> oohIndicators, List<IFieldEdit> interventionCodes, List<IFieldEdit> interventionEpisodeStartDate)
        {
            if (occurrenceNumber > 0)
            {
                // A positive occurrence number is 1-based, hence the minus one. The same index is
                // used for the code and type lists.
                CheckDiagnosisPrefix_10_01_54(messages, institutionType, diagnosisPrefixes[occurrenceNumber - 1], diagnosisCodes[occurrenceNumber - 1], diagnosisTypes[occurrenceNumber - 1], interventionLocations, oohIndicators, interventionCodes, interventionEpisodeStartDate);
            }
            else if (occurrenceNumber == 0)
            {
                // Prefixes are taken in list order. A prefix's code and type are found through its
                // OccurrenceNumber, not through its position in the loop.
                foreach (IFieldEdit prefix in diagnosisPrefixes)
                {
                    if (CheckDiagnosisPrefix_10_01_54(messages, institutionType, prefix, diagnosisCodes[prefix.OccurrenceNumber - 1], diagnosisTypes[prefix.OccurrenceNumber - 1],
                                                      interventionLocations, oohIndicators, interventionCodes, interventionEpisodeStartDate))
                        break;
                }
            }
        }

        /// <summary>
        /// Applies only to institution type "1", diagnosis type "2", codes not starting with "O",
        /// and prefixes other than 5, 6 and J. It walks the interventions in order and raises on
        /// the first row that qualifies, naming that row's indicator and intervention code.
        /// </summary>
        private bool CheckDiagnosisPrefix_10_01_54(IMessages messages, string institutionType, IFieldEdit diagnosisPrefix, IFieldEdit diagnosisCode, IFieldEdit diagnosisType,
            List<IFieldEdit> interventionLocations, List<IFieldEdit> oohIndicators, List<IFieldEdit> interventionCodes, List<IFieldEdit> interventionEpisodeStartDate)
        {
            HashSet<string> idPrefix = new HashSet<string>() { "5", "6", "J" };
            bool found1 = false;
            bool found2 = false;
            if (institutionType == "1" && diagnosisType.ValidateValue == "2" && diagnosisCode.Left(1) != "O" && !idPrefix.Contains(diagnosisPrefix.ValidateValue))
            {
                // The intervention lists are indexed with the same i, so oohIndicators,
                // interventionCodes and interventionEpisodeStartDate must be at least as long as
                // interventionLocations.
                for (int i = 0; i < interventionLocations.Count; i++)
                {
                    // found1 is cleared only on a row whose start date is valid. A "Y" indicator
                    // on an earlier row without a valid start date therefore carries into later
                    // rows.
                    if (cCommonMethods.IsDate(interventionEpisodeStartDate[i].ValidateValue))
                    {
                        found1 = false;
                    }

                    // Location "01" or "08" qualifies a row by itself. The indicator is checked
                    // only for other locations.
                    if (interventionLocations[i].ValidateValue == "01" ||
                            interventionLocations[i].ValidateValue == "08")
                        found2 = true;
                    else if (oohIndicators[i].ValidateValue == "Y")
                        found1 = true;

                    // Once found1 is set, an intervention starting 3IP10, 1IJ50 or 1IJ57
                    // qualifies. For example, location "02", indicator "Y" and code "1IJ50AB"
                    // raises on that row.
                    if (found1 && !found2)
                    {
                        string code = interventionCodes[i].Left(5);
                        if (code == "3IP10" || code == "1IJ50" || code == "1IJ57")
                            found2 = true;
                    }

                    if (found2)
                    {
                        messages.Create("10 01 54_2018", diagnosisPrefix, diagnosisCode, diagnosisType, oohIndicators[i], interventionCodes[i]);
                        return true;
                    }
                }
            }
            messages.AddNotApplicableMessageKey("10 01 54_2018");
            return false;
        }

        /// <summary>
        /// Same occurrence dispatch as DiagnosisPrefix_10_01_54: one entry, or all entries until
        /// the first one that raises.
        /// </summary>
        public override void DiagnosisPrefix_10_01_52(IMessages messages, int occurrenceNumber, List<IFieldEdit> diagnosisPrefixes, IFieldEdit dischargeDisposition)
        {
            if (occurrenceNumber > 0)
            {
                CheckDiagnosisPrefix_10_01_52(messages, diagnosisPrefixes[occurrenceNumber - 1], dischargeDisposition);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit prefix in diagnosisPrefixes)
                {
                    if (CheckDiagnosisPrefix_10_01_52(messages, prefix, dischargeDisposition))
                        break;
                }
            }
        }

        /// <summary>
        /// Raises for prefix "C" (any case) unless the disposition is "72", "73" or "74".
        /// </summary>
        private bool CheckDiagnosisPrefix_10_01_52(IMessages messages, IFieldEdit diagnosisPrefix, IFieldEdit dischargeDisposition)
        {
            HashSet<string> dischargeDispositionCodes = new HashSet<string>() { "72", "73", "74" };

            if (diagnosisPrefix.ValidateValue.ToUpper() == "C" && !dischargeDispositionCodes.Contains(dischargeDisposition.ValidateValue))
            {
                messages.Create("10 01 52_2018", diagnosisPrefix, dischargeDisposition);
                return true;
            }
            messages.AddNotApplicableMessageKey("10 01 52_2018");
            return false;
        }

        /// <summary>
        /// Same dispatch pattern; each code's type is taken from diagnosisTypes at its
        /// OccurrenceNumber minus one.
        /// </summary>
        public override void DiagnosisCode_10_02_63(IMessages messages, int occurrenceNumber, List<IFieldEdit> diagnosisCodes, List<IFieldEdit> diagnosisTypes, IFieldEdit dischargeDisposition)
        {
            if (occurrenceNumber > 0)
            {
                CheckDiagnosisCode_10_02_63(messages, diagnosisCodes[occurrenceNumber - 1], diagnosisTypes[occurrenceNumber - 1], dischargeDisposition);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit code in diagnosisCodes)
                {
                    if (CheckDiagnosisCode_10_02_63(messages, code, diagnosisTypes[code.OccurrenceNumber - 1], dischargeDisposition))
                        break;
                }
            }
        }

        /// <summary>
        /// Matches four-character entries against the code's first four characters and
        /// three-character entries against its first three. For example, "O9601" matches through
        /// "O96" and "I4619" through "I461".
        /// </summary>
        private bool CheckDiagnosisCode_10_02_63(IMessages messages, IFieldEdit diagnosisCode, IFieldEdit diagnosisType, IFieldEdit dischargeDisposition)
        {
            string diagnosisCode4 = diagnosisCode.Left(4);
            string diagnosisCode3 = diagnosisCode.Left(3);
            string diagnosisType1 = diagnosisType.ValidateValue.ToUpper();
            HashSet<string> dischargeDispositionCodes = new HashSet<string>() { "72", "73", "74" };
            HashSet<string> diagnosisTypes = new HashSet<string>() { "M", "1", "2", "W", "X", "Y" };
            HashSet<string> obstetricalCodes = new HashSet<string>() { "I461", "R960", "R961", "O95", "O96", "O97", "R95", "R98", "R99" };

            // A matching code raises only when its type is one of the listed types and the
            // disposition is not "72", "73" or "74".
            if (obstetricalCodes.Contains(diagnosisCode4) || obstetricalCodes.Contains(diagnosisCode3))
            {
                if (diagnosisTypes.Contains(diagnosisType1) && !dischargeDispositionCodes.Contains(dischargeDisposition.ValidateValue))
                {
                    messages.Create("10 02 63_2018", diagnosisCode, diagnosisType, dischargeDisposition);
                    return true;

                }
            }
            messages.AddNotApplicableMessageKey("10 02 63_2018");
            return false;
        }
        /// <summary>
        /// The whole diagnosis list is passed alongside the chosen entry so the helper can compare
        /// it with the others.
        /// </summary>
        public override void DiagnosisCode_10_02_65_A(IMessages messages, int occurrenceNumber, List<IFieldEdit> diagnosisCodes)
        {
            if (occurrenceNumber > 0)
            {
                CheckDiagnosisCode_10_02_65_A(messages, diagnosisCodes[occurrenceNumber - 1], diagnosisCodes);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit code in diagnosisCodes)
                {
                    if (CheckDiagnosisCode_10_02_65_A(messages, code, diagnosisCodes))
                        break;
                }
            }
        }

        /// <summary>
        /// Applies only to codes starting with O998. It raises when no other diagnosis on the
        /// record falls in the accepted letter-and-number ranges.
        /// </summary>
        private bool CheckDiagnosisCode_10_02_65_A(IMessages messages, IFieldEdit diagnosisCode, List<IFieldEdit> diagnosisCodes)
        {
            if (diagnosisCode.Left(4) == "O998")
            {
                bool found = false;

                foreach (IFieldEdit code in diagnosisCodes)
                {
                    string firstDigitValue = code.Left(1);
                    // Comparing occurrence numbers keeps the O998 code from satisfying itself.
                    if (diagnosisCode.OccurrenceNumber != code.OccurrenceNumber)
                    {
                        // Reads the two characters after the leading letter as a number, e.g.
                        // "M8400" gives 84.
                        int firstTwoDigits = cCommonMethods.ParseInteger(code.SubString(1, 2));
                        int firstThreeDigits = 0;
                        // The three-digit form is read only for codes longer than three
                        // characters; for shorter codes it stays 0.
                        if (code.ValidateValue.Length > 3)
                        {
                            firstThreeDigits = cCommonMethods.ParseInteger(code.SubString(1, 3));
                        }

                        // For example, any C code qualifies; "D4800" qualifies with 48; "M8300" is
                        // excluded because it gives 830; "M8400" qualifies; "N1500" qualifies
                        // through 150.
                        if (((firstDigitValue == "B" && (firstTwoDigits >= 90 && firstTwoDigits <= 94)) || firstDigitValue == "C" ||
                            (firstDigitValue == "D" && (firstTwoDigits <= 48)) ||
                            (firstDigitValue == "H" && (firstTwoDigits >= 0 && firstTwoDigits <= 95)) ||
                            (firstDigitValue == "M" && (((firstTwoDigits >= 0 && firstTwoDigits <= 82)) || ((firstTwoDigits >= 83 && firstTwoDigits <= 99) && (firstThreeDigits != 830 && firstThreeDigits != 831)))) ||
                            (firstDigitValue == "N" && (((firstTwoDigits >= 14 && firstTwoDigits < 15) || (firstThreeDigits == 150) || (firstThreeDigits >= 158 && firstThreeDigits <= 159)) || ((firstTwoDigits >= 20 && firstTwoDigits <= 39)) || ((firstTwoDigits >= 60 && firstTwoDigits <= 64)) || (firstTwoDigits >= 80 && firstTwoDigits <= 90))) ||
                            (firstDigitValue == "Q" && (firstTwoDigits >= 0 && firstTwoDigits <= 99)) ||
                            (firstDigitValue == "R" && (firstTwoDigits >= 0 && firstTwoDigits < 94) || (firstThreeDigits >= 940 && firstThreeDigits < 949))))
                        {
                            found = true;
                            break;
                        }
                    }
                }
                if (!found)
                {
                    messages.Create("10 02 65A", diagnosisCode);
                    return true;
                }
            }
            messages.AddNotApplicableMessageKey("10 02 65A");
            return false;
        }

        // The 10 02 65B check is called here but written nowhere (not in any year): it raises nothing, as in 2013.
        private bool CheckDiagnosisCode_10_02_65_B(IMessages messages, IFieldEdit diagnosisCode, List<IFieldEdit> diagnosisCodes)
        {
            messages.AddNotApplicableMessageKey("10 02 65B");
            return false;
        }

        /// <summary>
        /// CheckDiagnosisCode_10_02_65_B never returns true, so with occurrence number 0 every code
        /// is visited and each visit records the not-applicable key.
        /// </summary>
        public override void DiagnosisCode_10_02_65_B(IMessages messages, int occurrenceNumber, List<IFieldEdit> diagnosisCodes)
        {
            if (occurrenceNumber > 0)
            {
                CheckDiagnosisCode_10_02_65_B(messages, diagnosisCodes[occurrenceNumber - 1], diagnosisCodes);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit code in diagnosisCodes)
                {
                    if (CheckDiagnosisCode_10_02_65_B(messages, code, diagnosisCodes))
                        break;
                }
            }
        }
        #endregion
    }
}
