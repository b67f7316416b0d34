/*
 * Builds a library of HL7 field recodes: each public factory wraps a description and a lambda in
 * DelegatedHL7Recode.Create and returns an IHL7Recode. Each lambda receives the recode parameters,
 * the parsed HMessage, the current set ID and the incoming field value, and returns the
 * replacement string. Many recodes ignore the incoming value and read other fields from the
 * message. Some chain into another recode by calling Execute on parameters.NewValue(...), such as
 * ChartNumber, PV1_3_1_Plus_PV1_2_1 or the Bravivik date and time recodes. One runs a database
 * lookup. The factories keep no fields of their own, so the only state a returned recode holds is
 * the arguments captured by its lambda.
 */
using System;
using System.Data;
using System.Text;
using CSharpFunctionalExtensions;
using LORLANIX.ClassInterfaces;
using LORLANIX.ClientInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.HL7.Parser;
using LORLANIX.Utility;

using DAC = LORLANIX.DataAccess.cDataAccess;

namespace LORLANIX.HL7.BIConvertor
{
    public static partial class Recodes
    {
        public static partial class General
        {
            /// <summary>
            /// Ignores the incoming value and emits the ProcessEvent from the parameters;
            /// interpolating a null gives an empty string rather than an exception.
            /// </summary>
            public static IHL7Recode RecodeEvent()
            {
                return DelegatedHL7Recode.Create(
                    "Change the message event into the process event",
                    (parameters, message, setID, value) => $"{parameters.ProcessEvent}"
                    );
            }

            /// <summary>
            /// The length guard means cCommonMethods.Right is only reached when at least n
            /// characters exist; for example "12" with n = 3 returns an empty string instead of a
            /// shorter value.
            /// </summary>
            public static IHL7Recode Right(int n)
            {
                return DelegatedHL7Recode.Create(
                    "Take the N rightmost characters, " +
                    "or a blank string, if the value is not N characters long",
                    (parameters, message, setID, value) =>
                        value.Length >= n
                            ? cCommonMethods.Right(value, n)
                            : string.Empty
                );
            }

            public static IHL7Recode RightExclude(int n, int e)
            {
                return DelegatedHL7Recode.Create(
                    "Remove E rightmost characters first. Then " +
                    "take the N rightmost characters, " +
                    "or a blank string, if the value is not N + E characters long",
                    (parameters, message, setID, value) =>
                    {
                        // The start index is counted back from the end past both the excluded tail
                        // and the wanted slice; for example a 7-character value with n = 3 and e =
                        // 2 gives begin = 2, while a 4-character value gives begin = -1.
                        var begin = value.Length - n - e;
                        // A negative begin means the value is shorter than n + e, so a blank is
                        // returned rather than a partial slice.
                        return begin < 0 ? string.Empty : cCommonMethods.SubString(value, begin, n);
                    }
                );
            }

            public static IHL7Recode InstitutionCrossRef()
            {
                return DelegatedHL7Recode.Create(
                    "Change the institution from the message to the cross-reference value",
                    (parameters, message, setID, value) =>
                    {
                        // An empty institution returns at once, so no lookup is attempted for it.
                        if (value.Length == 0) { return ""; }

                        var crossRef = cGetInstitutionCrossRef.Execute(value);

                        // A failed lookup keeps the original institution code instead of blanking
                        // the field, so unmapped institutions pass through unchanged.
                        return crossRef.IsSuccess ? crossRef.Value : value;
                    }
                );
            }

            public static IHL7Recode StripAlphaNumeric()
            {
                return DelegatedHL7Recode.Create(
                    "Remove any characters that are not alphp-numeric from the value (including decimal)",
                    (parameters, message, setID, value) =>
                    {
                        // Walks the value one character at a time and keeps only the characters
                        // that cCommonMethods.IsAlphaNumber accepts; every other character is
                        // dropped, so an all-punctuation value becomes empty.
                        var result = new StringBuilder();
                        for (int i = 0; i < value.Length; i++)
                        {
                            var c = cCommonMethods.SubString(value, i, 1);
                            if (cCommonMethods.IsAlphaNumber(c))
                            {
                                result.Append(c);
                            }
                        }
                        return result.ToString();
                    }
                );
            }

            public static IHL7Recode ChartNumber()
            {
                return DelegatedHL7Recode.Create(
                    "Formats the value to the raw Chart format",
                    (parameters, message, setID, value) =>
                    {
                        // The raw chart value is passed as the second argument with an empty first
                        // argument, and the result of UnFormatChart replaces the value.
                        value = cCommonMethods.UnFormatChart(string.Empty, value);
                        return value;
                    }
                );
            }

            public static IHL7Recode RemoveLeadingZero()
            {
                return DelegatedHL7Recode.Create(
                    "Remove leading zero from the value (including decimal)",
                    (parameters, message, setID, value) =>
                    {
                        // Trimming first means a whitespace-only value becomes empty and skips the
                        // zero scan entirely.
                        value = value.Trim();
                        if (value.Length > 0)
                        {
                            // Stops at the first character that is not "0", or at the last
                            // character, so at least one character always survives; "00123" stops
                            // at index 2 and becomes "123", while "000" stops at index 2 and
                            // becomes "0".
                            for (int i = 0; i < value.Length; i++)
                            {
                                // Because only leading "0" characters are skipped, a decimal such
                                // as "0.5" stops at the dot and becomes ".5".
                                if (cCommonMethods.SubString(value, i, 1) != "0" || i + 1 == value.Length)
                                {
                                    if (i > 0)
                                    { value = value.Substring(i); }
                                    break;
                                }
                            }
                            
                            // After the scan the value starts with "0" only when every character
                            // was a zero, and in that case the result is "0".
                            if (value.Substring(0, 1) == "0")
                            { value = "0"; }
                        }
                        return value;
                    }
                );
            }

            /// <summary>
            /// Cuts the value at its first dot with no rounding: "12.50" gives "12", ".5" gives an
            /// empty string, and a value without a dot is returned unchanged.
            /// </summary>
            public static IHL7Recode ChangeToInterger()
            {
                return DelegatedHL7Recode.Create(
                    "Remove leading zero from the value (including decimal)",
                    (parameters, message, setID, value) =>
                    {
                        if (value.Length > 0)
                        {
                            int index = value.IndexOf('.');
                            // IndexOf returns -1 when there is no dot, so neither branch runs and
                            // the whole value falls through to the final return.
                            if (index > 0)
                            {
                                return value.Substring(0, index);
                            }
                            else if (index == 0)
                            { return ""; }
                        }
                        return value;
                    }
                );
            }

            public static IHL7Recode HCN_NoSeparator()
            {
                return DelegatedHL7Recode.Create(
                    "Extract HCN without separator, ex.: 0123456789AB ==> 0123456789",
                    (parameters, message, setID, value) =>
                    {
                        value = value.Trim();
                        // The check is on the 11th character (index 10): "0123456789AB" returns
                        // "0123456789", while a plain 10-digit value or one with a digit at index
                        // 10 is returned trimmed but otherwise unchanged.
                        if (value.Length > 10 && Char.IsLetter(value, 10))
                        { return value.SafeSubstring(0, 10); }

                        return value;
                    }
                );
            }

            public static IHL7Recode HCNVersion_NoSeparator()
            {
                return DelegatedHL7Recode.Create(
                    "Extract HCN Version without separator, ex.: 0123456789AB ==> AB",
                    (parameters, message, setID, value) =>
                    {
                        value = value.Trim();
                        // Pairs with HCN_NoSeparator: under the same letter-at-index-10 rule it
                        // returns up to two characters from index 10, so "0123456789AB" gives
                        // "AB"; any other value gives an empty string.
                        if (value.Length > 10 && Char.IsLetter(value, 10))
                        { return value.SafeSubstring(10, 2); }
                        return string.Empty;
                    }
                );
            }

            public static IHL7Recode EDVisitIndicator_SetTo1()
            {
                return DelegatedHL7Recode.Create(
                    "ED Visit Indicator: set to \"1\" when equals to Emergency",
                    (parameters, message, setID, value) =>
                    {
                        // The match is exact and case-sensitive after trimming, so only
                        // "Emergency", "Emerg" or "EM" yield "1"; "emergency" or "ER" yield an
                        // empty string.
                        return (value.Trim() == "Emergency" || value.Trim() == "Emerg" || value.Trim() == "EM") ? "1" : "";
                    }
                );
            }


            /// <summary>
            /// Passes the nurse area through only on A01, A04 and A06 events and blanks it for
            /// every other event, so the admit-side field is filled only by those messages.
            /// </summary>
            public static IHL7Recode AdmitNurseArea()
            {
                return DelegatedHL7Recode.Create(
                    "Recode Admit Nurse Area",
                    (parameters, message, setID, value) =>
                        (message.Event == HL7EventType.A01
                        || message.Event == HL7EventType.A04
                        || message.Event == HL7EventType.A06)
                        ? value
                        : string.Empty
                );
            }

            /// <summary>
            /// The discharge-side counterpart of AdmitNurseArea: the value survives only on A03
            /// events.
            /// </summary>
            public static IHL7Recode DischargeNurseArea()
            {
                return DelegatedHL7Recode.Create(
                    "Recode Discharge Nurse Area",
                    (parameters, message, setID, value) =>
                        message.Event == HL7EventType.A03
                        ? value
                        : string.Empty
                );
            }

            public static IHL7Recode ChartNumberRemoveFirstAlpha()
            {
                return DelegatedHL7Recode.Create(
                    "Recode Chart Number Remove First Alpha",
                    (parameters, message, setID, value) =>
                    {
                        // Only one leading letter is removed, so "M12345" becomes "12345" and
                        // "MR12345" becomes "R12345"; a value starting with a digit is left as is.
                        if (!string.IsNullOrEmpty(value) && char.IsLetter(value, 0))
                        {
                            value = value.Substring(1); 
                        }

                        // The stripped value is handed to a fresh ChartNumber recode through
                        // parameters.NewValue, so the result also goes through UnFormatChart.
                        return ChartNumber().Execute(parameters.NewValue(value));
                    }
                );
            }

            public static IHL7Recode ChartNumberRemoveFirstTwoCharacters()
            {
                return DelegatedHL7Recode.Create(
                    "Recode Chart Number Remove First two Characters",
                    (parameters, message, setID, value) =>
                    {
                        // Removal needs more than two characters, so "AB123" becomes "123" but a
                        // value of exactly two characters is kept whole before ChartNumber runs.
                        if (!string.IsNullOrEmpty(value) && value.Length > 2)
                        {
                            value = value.Substring(2);
                        }

                        return ChartNumber().Execute(parameters.NewValue(value));
                    }
                );
            }

            public static IHL7Recode PV1_3_1_Plus_PV1_2_1()
            {
                return DelegatedHL7Recode.Create(
                    "concat PV1.3.1 + PV1.2.1",
                    (parameters, message, setID, value) =>
                    {
                        // The incoming value is ignored; both parts are read from the first PV1
                        // set and joined with no separator, so "ICU" and "I" give "ICUI".
                        var PV1_3_1 = message.GetValue("PV1", 1, 3, 1, 1, 1);
                        var PV1_2_1 = message.GetValue("PV1", 1, 2, 1, 1, 1);

                        return PV1_3_1 + PV1_2_1;
                    }
                );
            }

            public static IHL7Recode Concat_ZNK_1_2_3()
            {
                return DelegatedHL7Recode.Create(
                    "concat ZNK.1.1 + ', ' + ZNK.1.2 + ' ' + ZNK.1.3",
                    (parameters, message, setID, value) =>
                    {
                        // The three reads differ only in the fifth argument (1, 2 and 3).
                        var ZNK_1_1 = message.GetValue("ZNK", 1, 1, 1, 1, 1);
                        var ZNK_1_2 = message.GetValue("ZNK", 1, 1, 1, 2, 1);
                        var ZNK_1_3 = message.GetValue("ZNK", 1, 1, 1, 3, 1);

                        // The separators are always added, so empty parts still leave ", " and " "
                        // in the output; "Smith", "John", "A" gives "Smith, John A".
                        return ZNK_1_1 + ", " + ZNK_1_2 + " " + ZNK_1_3;
                    }
                );
            }

            public static IHL7Recode Concat_DG1_3_1_Plus_DG1_4_1()
            {
                return DelegatedHL7Recode.Create(
                    "concat DG1_3_1 + '-' + DG1_4_1 if both have values, else return either one that has a value",
                    (parameters, message, setID, value) =>
                    {
                        var DG1_3_1 = message.GetValue("DG1", 1, 3, 1, 1, 1);
                        var DG1_4_1 = message.GetValue("DG1", 1, 4, 1, 1, 1);

                        // With both parts present the result is "A10-B20"; with only the first it
                        // is "A10"; otherwise the second part is returned even if it is empty, so
                        // two empty parts give an empty string.
                        if (!string.IsNullOrEmpty(DG1_3_1) && !string.IsNullOrEmpty(DG1_4_1))
                        {
                            return DG1_3_1 + "-" + DG1_4_1;
                        }
                        else if (!string.IsNullOrEmpty(DG1_3_1))
                        {
                            return DG1_3_1;
                        }
                        else
                        { return DG1_4_1; }
                    }
                );
            }

            public static IHL7Recode SetContactModeTo_5()
            {
                return DelegatedHL7Recode.Create(
                    "Return 5 when substring(@Enc,3,2) is 07 and nursing area (PV1.3.1) is 'DIAH' ",
                    (parameters, message, setID, value) =>
                    {
                        var pid_18_1 = message.GetValue("PID", 1, 18, 1, 1, 1);
                        var pv1_3_1 = message.GetValue("PV1", 1, 3, 1, 1, 1);

                        // Substring(2, 2) is the third and fourth characters of PID.18.1, and a
                        // value shorter than 4 characters never matches; it is the zero-based
                        // form of the substring(@Enc,3,2) in the description.
                        if (pid_18_1.Length >= 4 && pid_18_1.Substring(2, 2) == "07")
                        {
                            // Upper-casing the nursing area lets "diah" or "Diah" match as well,
                            // while the PID.18.1 test above stays case-sensitive.
                            if (pv1_3_1.ToUpper() == "DIAH" )
                            { return "5"; }
                        }

                        return "";
                    }
                );
            }

            public static IHL7Recode SetVisitStatus()
            {
                return DelegatedHL7Recode.Create(
                    "Return 2 when substring(@Enc,3,2) is 07 and Encounter Sequence > 2 else return 1 ",
                    (parameters, message, setID, value) =>
                    {
                        var pid_18_1 = message.GetValue("PID", 1, 18, 1, 1, 1);
                        var pid_18_2 = message.GetValue("PID", 1, 18, 1, 2, 1);

                        int seq = 0;
                        // The TryParse result is not checked; on failure seq is set to 0, which
                        // the comparison below treats as a low sequence.
                        Int32.TryParse(pid_18_2, out seq);

                        // Same zero-based slice as in SetContactModeTo_5, and a PID.18.1 shorter
                        // than 4 characters never matches; a sequence that fails to parse stays
                        // 0, so it yields "1".
                        if (pid_18_1.Length >= 4 && pid_18_1.Substring(2, 2) == "07")
                        {
                            // Only sequences of 3 or more give "2"; for example a PID.18.1 with
                            // "07" at index 2 and sequence "3" gives "2", while sequence "2" gives
                            // "1".
                            if (seq >2)
                            { return "2"; }
                        }

                        return "1";
                    }
                );
            }

            public static IHL7Recode TransferInDate_A01()
            {
                return DelegatedHL7Recode.Create(
                    "Returns PatientService.TransferInDate: When A01 use AdmitDate otherwise use incoming value",
                    (parameters, message, setID, value) =>
                    {
                        // Only A01 replaces the incoming value with the admit date; every other
                        // event keeps its own value, and both paths go through the same date
                        // recode.
                        if (message.Event == HL7EventType.A01)
                        {
                            // PV1.44.1
                            HPath path = HPath.Create("PV1", 1, 44, 1, 1, 1, false);
                            value = message.GetValue(path).Trim();
                        }

                        // The trimmed value is handed to the Bravivik date recode through
                        // parameters.NewValue, so the output format is whatever that recode
                        // produces.
                        return Recodes.Bravivik.RecodeDate().Execute(parameters.NewValue(value.Trim()));
                    }
                );
            }

            public static IHL7Recode TransferInTime_A01()
            {
                return DelegatedHL7Recode.Create(
                    "Returns PatientService.TransferInTime: When A01 use AdmitTime otherwise use incoming value",
                    (parameters, message, setID, value) =>
                    {
                        // Same event rule as TransferInDate_A01, reading the same PV1.44.1 field,
                        // but the value is sent to the Bravivik time recode instead of the date
                        // recode.
                        if (message.Event == HL7EventType.A01)
                        {
                            // PV1.44.1
                            HPath path = HPath.Create("PV1", 1, 44, 1, 1, 1, false);
                            value = message.GetValue(path).Trim();
                        }

                        // NewValue is called here with a second argument of 1, as in the A03
                        // recodes below, unlike the single-argument call in TransferInDate_A01.
                        return Recodes.Bravivik.RecodeTimeSubString().Execute(parameters.NewValue(value.Trim(), 1));
                    }
                );
            }

            public static IHL7Recode TransferOutDate_A03()
            {
                return DelegatedHL7Recode.Create(
                    "Returns PatientService.TransferOutDate: When A03 use DischargeDate otherwise blank",
                    (parameters, message, setID, value) =>
                    {
                        // For A03 the incoming value is discarded and replaced by the discharge
                        // date from PV1.45.1; for any other event the result is blank and no date
                        // recode runs.
                        if (message.Event == HL7EventType.A03)
                        {
                            // PV1.45.1
                            HPath path = HPath.Create("PV1", 1, 45, 1, 1, 1, false);
                            value = message.GetValue(path).Trim();
                            return Recodes.Bravivik.RecodeDate().Execute(parameters.NewValue(value.Trim(), 1));
                        }

                        return "";
                    }
                );
            }

            public static IHL7Recode TransferOutTime_A03()
            {
                return DelegatedHL7Recode.Create(
                    "Returns PatientService.TransferOutTime: When A03 use DischargeTime otherwise blank",
                    (parameters, message, setID, value) =>
                    {
                        // The time counterpart of TransferOutDate_A03: A03 reads PV1.45.1 and
                        // sends it to the Bravivik time recode, and other events return blank.
                        if (message.Event == HL7EventType.A03)
                        {
                            // PV1.45.1
                            HPath path = HPath.Create("PV1", 1, 45, 1, 1, 1, false);
                            value = message.GetValue(path).Trim();
                            return Recodes.Bravivik.RecodeTimeSubString().Execute(parameters.NewValue(value.Trim(), 1));
                        }

                        return "";
                    }
                );
            }


            public static IHL7Recode VALREFEN_AssessmentType_FromDischargeDate()
            {
                return DelegatedHL7Recode.Create(
                    "VALREFEN Assessment Type: Default 1. If discharge date is not blank, return 2.",
                    (parameters, message, setID, value) =>
                    {
                        // A08 messages return blank before the default is set, so for this recode
                        // only A03 can produce "2".
                        if (message.Event == HL7EventType.A08)
                        { return ""; }

                        // Default when no valid discharge date is found: every non-A08 event
                        // except A03 returns "1".
                        string assessmentType = "1";
                        if (message.Event == HL7EventType.A03 || message.Event == HL7EventType.A08)
                        {
                            // The value must have at least 8 characters; a longer timestamp is cut
                            // to its first 8, which must be all digits and pass IsDate after
                            // FormatDateFlat for the result to be "2".
                            if (value.Trim().Length >= 8)
                            {
                                value = cCommonMethods.Left(value.Trim(), 8);
                                if (cCommonMethods.IsNumber(value)
                                    && cCommonMethods.IsDate(cCommonMethods.FormatDateFlat(value)))
                                {
                                    assessmentType = "2";
                                }
                            }
                        }

                        return assessmentType;
                    }
                );
            }


            /// <summary>
            /// Same rule as VALREFEN_AssessmentType_FromDischargeDate without the early A08 exit,
            /// so A08 messages with a valid 8-digit discharge date also yield "2" and A08 messages
            /// without one yield "1".
            /// </summary>
            public static IHL7Recode VALREFEN_AssessmentType_FromDischargeDate_Include_A08()
            {
                return DelegatedHL7Recode.Create(
                    "VALREFEN Assessment Type: Default 1. If discharge date is not blank, return 2.",
                    (parameters, message, setID, value) =>
                    {
                        string assessmentType = "1";
                        if (message.Event == HL7EventType.A03 || message.Event == HL7EventType.A08)
                        {
                            if (value.Trim().Length >= 8)
                            {
                                // Only the first 8 characters are tested, so a value with a valid
                                // 8-digit date followed by a time still counts as a discharge
                                // date.
                                value = cCommonMethods.Left(value.Trim(), 8);
                                if (cCommonMethods.IsNumber(value)
                                    && cCommonMethods.IsDate(cCommonMethods.FormatDateFlat(value)))
                                {
                                    assessmentType = "2";
                                }
                            }
                        }

                        return assessmentType;
                    }
                );
            }


            public static IHL7Recode MHRS_AssessmentType_FromDischargeDate()
            {
                return DelegatedHL7Recode.Create(
                    "MHRS Assessment Type: Default 3. If discharge date is not blank, return 5 or 7.",
                    (parameters, message, setID, value) =>
                    {
                        // A08 returns blank up front, so only A03 messages reach the 5/7 logic
                        // below.
                        if (message.Event == HL7EventType.A08)
                        { return ""; }

                        // Any event other than A03 and A08, or an A03 without a valid 8-digit
                        // date, keeps the default "3".
                        string assessmentType = "3";
                        if (message.Event == HL7EventType.A03 || message.Event == HL7EventType.A08)
                        {
                            // convert if discharge date is valid
                            if (value.Trim().Length >= 8)
                            {
                                // The same 8-character cut and numeric and date checks as the
                                // VALREFEN recodes decide whether a discharge date exists.
                                value = cCommonMethods.Left(value.Trim(), 8);
                                if (cCommonMethods.IsNumber(value)
                                    && cCommonMethods.IsDate(cCommonMethods.FormatDateFlat(value)))
                                {
                                    assessmentType = "5";

                                    // discharge date within 3 days of admit date, return 7
                                    var admitDate = cCommonMethods.Left(message.GetValue("PV1", 1, 44, 1, 1, 1).Trim(), 8);
                                    // If the admit date in PV1.44.1 fails the date check, the
                                    // result stays "5" and no day count is taken.
                                    if (cCommonMethods.IsDate(cCommonMethods.FormatDateFlat(admitDate)))
                                    {
                                        var days = cCommonMethods.DateDiffDays(
                                            cCommonMethods.FormatDateFlat(admitDate),
                                            cCommonMethods.FormatDateFlat(value));

                                        // DateDiffDays is given the admit date first and the
                                        // discharge date second, and only a result from 0 to 3
                                        // inclusive turns "5" into "7"; a negative count or one
                                        // above 3 keeps "5".
                                        if (days >= 0 && days <= 3)
                                        { assessmentType = "7"; }
                                    }
                                }
                            }
                        }

                        return assessmentType;
                    }
                );
            }


            public static IHL7Recode Chart_PID_3_MR()
            {
                return DelegatedHL7Recode.Create(
                    "Chart Number at PID.3.1 when PID.3.5 is MR and drop first alphabet",
                    (parameters, message, setID, value) =>
                    {
                        // Only the first PID set and its field 3 repeats are searched; a missing
                        // field 3 gives null repeats and an empty chart.
                        var pid = message.Segment("PID").SegmentSet(1);
                        var repeats = pid.GetRepeats(3);

                        var chart = "";
                        if (repeats != null)
                        {
                            foreach (var r in repeats)
                            {
                                // The search stops at the first repeat whose component 5 is
                                // exactly "MR", even if its component 1 is empty, so later MR
                                // repeats are never looked at.
                                if (r.GetValue(5) == "MR")
                                {
                                    chart = r.GetValue(1);
                                    if (!string.IsNullOrEmpty(chart))
                                    {
                                        // One leading letter is removed: a component 1 of "A123"
                                        // gives "123".
                                        if (char.IsLetter(chart, 0))
                                        { chart = chart.Substring(1); }
                                    }

                                    break;
                                }
                            }
                        }

                        return chart;
                    }
                );
            }


            public static IHL7Recode HCN_PID_3_NH()
            {
                return DelegatedHL7Recode.Create(
                    "HCN at PID.3.1 when PID.3.5 is NH",
                    (parameters, message, setID, value) =>
                    {
                        // Same scan as Chart_PID_3_MR, but for the first repeat with component 5
                        // exactly "NH", and its component 1 is returned as is, with no letter
                        // stripping.
                        var pid = message.Segment("PID").SegmentSet(1);
                        var repeats = pid.GetRepeats(3);

                        var hcn = string.Empty;
                        if (repeats != null)
                        {
                            foreach (var r in repeats)
                            {
                                if (r.GetValue(5) == "NH")
                                {
                                    hcn = r.GetValue(1);
                                    break;
                                }
                            }
                        }

                        return hcn;
                    }
                );
            }

            public static IHL7Recode DefaultToInt(int a)
            {
                // Ignores the message and the incoming value and returns the captured integer as
                // text, so every field using it gets the same constant.
                return DelegatedHL7Recode.Create(
                    "Returns the Parameter as a string",
                    (parameters, message, setID, value) => a.ToString()
                );
            }
            public static IHL7Recode DefaultToChar(char c)
            {
                // Same as DefaultToInt, for a single captured character.
                return DelegatedHL7Recode.Create(
                    "Returns the Parameter as a string",
                    (parameters, message, setID, value) => c.ToString()
                );
            }
            public static IHL7Recode ContentsAtElementLocationMatchExpected(string location, string expected)
            {
                return DelegatedHL7Recode.Create(
                    "Returns the Parameter as a string",
                    (parameters, message, setID, value) =>
                        message[(HPath)location] == expected ? value : string.Empty
                );
            }
            /// <summary>
            /// Counts repeats from zero, so n = 0 returns the first repeat's component; with
            /// repeats "a", "b", "c" and n = 1 the result is "b", and an n that is negative or past
            /// the last repeat gives an empty string.
            /// </summary>
            public static IHL7Recode GetNthRepeatFromLocation(int n, string location)
            {
                return DelegatedHL7Recode.Create(
                    "ab",
                    Core
                );
                string Core(IHL7RecodeParameters parameters, HMessage message, int setID, string value)
                {
                    var result = new StringBuilder();

                    var path = (HPath)location;
                    // The null-conditional chain turns a missing segment, set or field into null,
                    // and the early return makes the result blank in those cases.
                    var allResults = message.Segment(path)?.SegmentSet(path.SetKey)?.Field(path);
                    if (allResults == null) { return string.Empty; }

                    // Each repeat of the field is reduced to the component named in the path, so
                    // the counter below walks components of successive repeats.
                    var vs = message.Segment(path)?.SegmentSet(path.SetKey)?.Field(path).Repeats().Select(r => r.GetValue(path.Component));
                    int valueCounter = 0;
                    foreach (string item in vs)
                    {
                        // The counter matches n at most once, so at most one item is appended to
                        // the builder.
                        if (valueCounter == n)
                        {
                            result.Append($"{item}");
                        }
                        valueCounter++;
                    }

                    return result.ToString();
                }
            }
            public static IHL7Recode DefaultIfLocationHasValue(string location, string defaultValue)
            {
                // The incoming value is ignored: the captured default is emitted whenever the
                // location holds any non-empty text, and blank otherwise.
                return DelegatedHL7Recode.Create(
                    "Returns the Parameter as a string",
                    (parameters, message, setID, value) =>
                        !string.IsNullOrEmpty(message[(HPath)location]) ? defaultValue : string.Empty
                );
            }

            public static IHL7Recode GetInterchangeCodeFromLookUpNote()
            {
                return DelegatedHL7Recode.Create(
                    "",
                    (parameters, message, setID, value) =>
                    {
                        // An empty value returns at once, so no message read and no database call
                        // happens for it.
                        if (value == string.Empty) { return value; }

                        // PV1_3_1_Plus_PV1_2_1 ignores the value it is given, so the lookup key
                        // becomes the concatenation of PV1.3.1 and PV1.2.1 from the message, not
                        // the incoming field value.
                        value = PV1_3_1_Plus_PV1_2_1().Execute(parameters.NewValue(value.Trim(), 1));

                        // Joins the interchange table to the interventions table on RecordID and
                        // returns the InterchangeCode from one row whose LookUpNote matches the
                        // key.
                        string sqlString = @"SELECT
		TOP(1) InterchangeCode
FROM
		ICD_Interventions10_Interchange
JOIN
		ICD_Interventions10 
ON
			ICD_Interventions10.RecordID = ICD_Interventions10_Interchange.RecordID
WHERE
		LookUpNote = @LookUpNote";

                        cCommand oCmd = new cCommand(eCommandType.ParameterizedQuery, sqlString);
                        // The key is bound as the @LookUpNote parameter, declared as a string of
                        // size 50, rather than placed into the SQL text.
                        oCmd.Parameters.Include(new cParameter("@LookUpNote", DbType.String, 50, value));
                        var oValue = DAC.GetInstance().ExecuteScalar(oCmd);
                        // A missing row, a database null or any non-string result all become an
                        // empty string through the as-cast and the null-coalesce.
                        string interchangeCode = oValue as string ?? string.Empty;

                        return interchangeCode;
                    }
                );
            }
            public static IHL7Recode RecodeContactTypeNK()
            {
                return DelegatedHL7Recode.Create(
                    "",
                    (parameters, message, setID, value) =>
                    {
                        // Any non-blank incoming value passes through untouched; the NK1 data of
                        // the current set ID is only consulted when the value is blank.
                        if (!String.IsNullOrWhiteSpace(value)) { return value; }

                        string Name = HL7MessageExtensions.GetValue(message, "NK1", setID, 2, 1, 1, 1);
                        string FirstName = HL7MessageExtensions.GetValue(message, "NK1", setID, 2, 1, 2, 1);
                        string LastName = HL7MessageExtensions.GetValue(message, "NK1", setID, 2, 1, 3, 1);
                        string NextOfKinAssociatedPartiesEmployerAddressNameTypeCode = HL7MessageExtensions.GetValue(message, "NK1", setID, 98, 1, 1, 1);
                        // When field 98 is blank, "NK" is returned if any of the three name parts
                        // has text; otherwise the blank field 98 value itself is returned.
                        if (string.IsNullOrWhiteSpace(NextOfKinAssociatedPartiesEmployerAddressNameTypeCode))
                        {
                            if (!String.IsNullOrWhiteSpace(Name) || !string.IsNullOrWhiteSpace(FirstName) || !String.IsNullOrWhiteSpace(LastName))
                            { return "NK"; }
                        }

                        return NextOfKinAssociatedPartiesEmployerAddressNameTypeCode;
                    }
                );
            }
            public static IHL7Recode RecodeContactType()
            {
                return DelegatedHL7Recode.Create(
                    "",
                    (parameters, message, setID, value) =>
                    {
                        // The values "1" to "5" are treated like a blank and recomputed from the
                        // NK1 segment, while any other non-blank value is kept.
                        if (!string.IsNullOrWhiteSpace(value)
                            && value != "1"
                            && value != "2"
                            && value != "3"
                            && value != "4"
                            && value != "5")
                        { return value; }

                        string Name = HL7MessageExtensions.GetValue(message, "NK1", setID, 2, 1, 1, 1);
                        string FirstName = HL7MessageExtensions.GetValue(message, "NK1", setID, 2, 1, 2, 1);
                        string LastName = HL7MessageExtensions.GetValue(message, "NK1", setID, 2, 1, 3, 1);
                        string NextOfKinOrAssociatedPartiesEmployeeEmergencyContact = HL7MessageExtensions.GetValue(message, "NK1", setID, 99, 1, 1, 1);
                        // Field 99 is preferred and field 98 is the fallback when 99 is blank.
                        if (string.IsNullOrWhiteSpace(NextOfKinOrAssociatedPartiesEmployeeEmergencyContact))
                        { NextOfKinOrAssociatedPartiesEmployeeEmergencyContact = HL7MessageExtensions.GetValue(message, "NK1", setID, 98, 1, 1, 1); }

                        // For example an incoming "3" with fields 99 and 98 both blank and a name
                        // part present yields "NK"; with no name parts either, the blank field
                        // value is returned.
                        if (string.IsNullOrWhiteSpace(NextOfKinOrAssociatedPartiesEmployeeEmergencyContact))
                        {
                            if (!string.IsNullOrWhiteSpace(Name) || !string.IsNullOrWhiteSpace(FirstName) || !string.IsNullOrWhiteSpace(LastName))
                            { return "NK"; }
                        }

                        return NextOfKinOrAssociatedPartiesEmployeeEmergencyContact;
                    }
                );
            }
            public static IHL7Recode RecodeContactTypeEM()
            {
                return DelegatedHL7Recode.Create(
                    "",
                    (parameters, message, setID, value) =>
                    {


                        // Like RecodeContactTypeNK, but the presence test uses the phone-related
                        // fields 30 to 32 of the current NK1 set instead of the name parts.
                        if (!string.IsNullOrWhiteSpace(value)) { return value; }

                        string NKPhoneNumber = HL7MessageExtensions.GetValue(message, "NK1", setID, 30, 1, 1, 1);
                        string NKCountryCode = HL7MessageExtensions.GetValue(message, "NK1", setID, 31, 1, 1, 1);
                        string NKAreaCode = HL7MessageExtensions.GetValue(message, "NK1", setID, 32, 1, 1, 1);
                        string NextOfKinAssociatedPartiesEmployerAddressNameTypeCode = HL7MessageExtensions.GetValue(message, "NK1", setID, 98, 1, 1, 1);
                        // With field 98 blank, any text in fields 30, 31 or 32 gives "EM";
                        // otherwise the field 98 value is returned, which may be blank.
                        if (string.IsNullOrWhiteSpace(NextOfKinAssociatedPartiesEmployerAddressNameTypeCode))
                        {
                            if (!string.IsNullOrWhiteSpace(NKPhoneNumber)
                                || !string.IsNullOrWhiteSpace(NKCountryCode)
                                || !string.IsNullOrWhiteSpace(NKAreaCode))
                            { return "EM"; }
                        }

                        return NextOfKinAssociatedPartiesEmployerAddressNameTypeCode;
                    }
                );
            }

            public static IHL7Recode RecodeFirstCharacter()
            {
                return DelegatedHL7Recode.Create(
                    "",
                    (parameters, message, setID, value) => cCommonMethods.Left(value, 1)
                );
            }
            public static IHL7Recode RecodeSecondCharacter()
            {
                return DelegatedHL7Recode.Create(
                    "",
                    (parameters, message, setID, value) => cCommonMethods.SubString(value, 1, 1)
                );
            }
            public static IHL7Recode RecodeThirdCharacter()
            {
                return DelegatedHL7Recode.Create(
                    "",
                    (parameters, message, setID, value) => cCommonMethods.SubString(value, 2, 1)
                );
            }
            public static IHL7Recode RecodeFourthCharacter()
            {
                return DelegatedHL7Recode.Create(
                    "",
                    (parameters, message, setID, value) => cCommonMethods.SubString(value, 3, 1)
                );
            }
            public static IHL7Recode RecodeFifthCharacter()
            {
                return DelegatedHL7Recode.Create(
                    "",
                    (parameters, message, setID, value) => cCommonMethods.SubString(value, 4, 1)
                );
            }
        }
    }
}
