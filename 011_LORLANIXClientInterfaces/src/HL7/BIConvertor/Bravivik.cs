/*
 * Builds the recode objects for one sender's HL7 conversion, each one a description and a lambda
 * wrapped by DelegatedHL7Recode.Create. The lambda receives the parameters, the message, a set ID
 * and the current field value, and returns the converted string. One group ignores the value. It
 * asks the phone, legal-name or home-address lookup which repetition of PID-13, PID-5 or PID-11 to
 * read, then returns one component of it. Another group reshapes the value itself by trimming it,
 * cutting dates and times, joining address parts or setting a status. The chart-prefix recode
 * wraps another recode and puts a prefix, chosen from MSH-3, in front of its output.
 */
using LORLANIX.ClientInterfaces;
using System;
using System.Linq;
using LORLANIX.Common;

namespace LORLANIX.HL7.BIConvertor
{
    public static partial class Recodes
    {
        public static partial class Bravivik
        {
            /// <summary>
            /// Returns PID-13.3 from the repetition chosen by the phone-code lookup. If no
            /// repetition is found, it returns an empty string.
            /// </summary>
            public static IHL7Recode RecodePhonePH()
            {
                // The lambda's value, set ID and parameters go unused. The result comes from the
                // message alone, so it does not depend on which field this recode is attached to.
                return DelegatedHL7Recode.Create("Find PrimaryPhone (PH)",
                    (parameters, message, setID, value) =>
                    {
                        // The lookup returns a repetition number. Zero or a negative number means
                        // it found no matching repetition.
                        int phSetID = cGetMapReCodePhoneCodePH.Execute(message);
                        // This check keeps a non-positive repetition number from reaching
                        // GetValue.
                        if (phSetID <= 0)
                        {
                            return "";
                        }
                        // GetValue takes segment, set, field, repetition, component and
                        // subcomponent. A lookup result of 2 therefore reads PID set 1, field 13,
                        // second repetition, component 3.
                        return message.GetValue("PID", 1, 13, phSetID, 3, 1);
                    });
            }

            public static IHL7Recode RecodeLastNameLegal()
            {
                return DelegatedHL7Recode.Create("Find Last Name (Legal)",
                    (parameters, message, setID, value) =>
                    {
                        // The last, first and middle name recodes each run the same legal-name
                        // lookup, so they all choose their PID-5 repetition by one rule.
                        int lSetID = cGetMapReCodeNameCodeL.Execute(message);
                        if (lSetID <= 0)
                        {
                            // When no legal-name repetition is found, the name stays empty. There
                            // is no fallback to the first repetition.
                            return "";
                        }
                        // The legal-name lookup picks the PID-5 repetition. Component 1 is the
                        // last name, 2 the first, 3 the middle.
                        return message.GetValue("PID", 1, 5, lSetID, 1, 1);
                    });
            }

            public static IHL7Recode RecodeFirstNameLegal()
            {
                return DelegatedHL7Recode.Create("Find First Name (Legal)",
                    (parameters, message, setID, value) =>
                    {
                        // The first name is read from the repetition the legal-name lookup picks,
                        // not from repetition 1.
                        int lSetID = cGetMapReCodeNameCodeL.Execute(message);
                        if (lSetID <= 0)
                        {
                            return "";
                        }
                        // Component 2 of the chosen repetition. A lookup result of 3 reads PID-5,
                        // third repetition, component 2.
                        return message.GetValue("PID", 1, 5, lSetID, 2, 1);
                    });
            }

            public static IHL7Recode RecodeMiddleNameLegal()
            {
                return DelegatedHL7Recode.Create("Find Middle Name (Legal)",
                    (parameters, message, setID, value) =>
                    {
                        int lSetID = cGetMapReCodeNameCodeL.Execute(message);
                        if (lSetID <= 0)
                        {
                            return "";
                        }
                        return message.GetValue("PID", 1, 5, lSetID, 3, 1);
                    });
            }

            public static IHL7Recode RecodePrimaryAddressHome()
            {
                return DelegatedHL7Recode.Create("Find Primary Address (Home)",
                    (parameters, message, setID, value) =>
                    {
                        // The home-address lookup picks the PID-11 repetition. Components 1, 3, 4,
                        // 5 and 6 feed the street, city, province, postal code and country rules.
                        int hSetID = Recodes.Bravivik.cGetMapReCodeAddressCodeH.Execute(message);
                        // Each home-address part returns empty on its own when the lookup finds
                        // nothing, so street, city, province, postal code and country are all
                        // blank together.
                        if (hSetID <= 0)
                        {
                            return "";
                        }
                        // Component 1 of the chosen PID-11 repetition. For a lookup result of 2
                        // this is the street line of the second address repetition.
                        return message.GetValue("PID", 1, 11, hSetID, 1, 1);
                    });
            }

            public static IHL7Recode RecodeCityHome()
            {
                return DelegatedHL7Recode.Create("Fine City (Home)",
                    (parameters, message, setID, value) =>
                    {
                        // The city, province, postal code and country recodes repeat the same
                        // lookup on each call and differ only in the component they read.
                        int hSetID = Recodes.Bravivik.cGetMapReCodeAddressCodeH.Execute(message);
                        if (hSetID <= 0)
                        {
                            return "";
                        }
                        return message.GetValue("PID", 1, 11, hSetID, 3, 1);
                    });
            }

            public static IHL7Recode RecodeProvinceHome()
            {
                return DelegatedHL7Recode.Create("Fine Province (Home)",
                    (parameters, message, setID, value) =>
                    {
                        int hSetID = Recodes.Bravivik.cGetMapReCodeAddressCodeH.Execute(message);
                        if (hSetID <= 0)
                        {
                            return "";
                        }
                        return message.GetValue("PID", 1, 11, hSetID, 4, 1);
                    });
            }

            public static IHL7Recode RecodePostalCodeHome()
            {
                return DelegatedHL7Recode.Create("Fine Province (Home)",
                    (parameters, message, setID, value) =>
                    {
                        int hSetID = Recodes.Bravivik.cGetMapReCodeAddressCodeH.Execute(message);
                        if (hSetID <= 0)
                        {
                            return "";
                        }
                        return message.GetValue("PID", 1, 11, hSetID, 5, 1);
                    });
            }

            public static IHL7Recode RecodeCountryHome()
            {
                return DelegatedHL7Recode.Create("Fine Country (Home)",
                    (parameters, message, setID, value) =>
                    {
                        int hSetID = Recodes.Bravivik.cGetMapReCodeAddressCodeH.Execute(message);
                        if (hSetID <= 0)
                        {
                            return "";
                        }
                        return message.GetValue("PID", 1, 11, hSetID, 6, 1);
                    });
            }

            public static IHL7Recode RecodePhoneHome()
            {
                return DelegatedHL7Recode.Create("Remove spaces from phone number (currently does not do special formatting)",
                    (parameters, message, setID, value) =>
                    {
                        // Only leading and trailing whitespace is removed. Spaces inside the
                        // number are kept, so " 12 34 " gives "12 34".
                        value = value.Trim();
                        return value;
                    });
            }

            public static IHL7Recode RecodeDate()
            {
                return DelegatedHL7Recode.Create("Take the left 8 (yyyyMMdd) and format to yyyy/MM/dd",
                    (parameters, message, setID, value) =>
                    {
                        // Left(8) keeps the date part of a longer timestamp, so "20240315083000"
                        // becomes "20240315" before the digit check and FormatDateFlat.
                        value = value.Trim().Left(8);
                        // A left-8 value that is not all digits yields an empty string, so no
                        // partial date is formatted.
                        if (!value.IsNumber())
                        {
                            return "";
                        }
                        return value.FormatDateFlat();
                    });
            }

            public static IHL7Recode RecodeDateAllowUnkown()
            {
                return DelegatedHL7Recode.Create("Take the left 8 (yyyy/MM/dd) and format to yyyy/MM/dd",
                    (parameters, message, setID, value) =>
                    {
                        // A null value is treated as empty. Unlike RecodeDate, a non-numeric value
                        // is still passed to the formatter.
                        value = (value ?? "").Trim().SubString(0, 8);
                        return cCommonMethods.FormatDateAllowUnknown(value);
                    });
            }

            public static IHL7Recode RecodeTime()
            {
                return DelegatedHL7Recode.Create("Take the value (HHmm) and format to HH:mm",
                    (parameters, message, setID, value) =>
                    {
                        // Unlike RecodeTimeSubString, this reads the time from the start of the
                        // value, not from position 8.
                        value = value.Trim();
                        // A value already shaped as a time is returned as received. Otherwise only
                        // a numeric value is formatted from its first four digits.
                        if (value.IsTime())
                        {
                            return value;
                        }

                        // A value that is neither time-shaped nor numeric yields an empty string
                        // and never reaches the formatter.
                        if (!value.IsNumber())
                        {
                            return "";
                        }
                        // Only the first four digits are formatted, so "153045" becomes "1530" and
                        // the seconds are dropped.
                        return value.Left(4).FormatTimeFlat();
                    });
            }

            public static IHL7Recode RecodeTimeSubString()
            {
                return DelegatedHL7Recode.Create("Take the sub-string (HHmm) and format to HH:mm",
                    (parameters, message, setID, value) =>
                    {
                        // The null-conditional Trim leaves a null value as null, and the length
                        // check below turns it into an empty result.
                        value = value?.Trim();
                        // The value must hold at least twelve characters, as in a yyyyMMddHHmm
                        // timestamp. HHmm is taken from positions 8 to 11, so "202401011530" gives
                        // "1530" before formatting.
                        if (value == null || 12 > value.Length)
                        {
                            return "";
                        }
                        value = value.Substring(8, 4);
                        if (!value.IsNumber())
                        {
                            return "";
                        }
                        return value.FormatTimeFlat();
                    });
            }

            public static IHL7Recode RecodeConcatAddressFields()
            {
                return DelegatedHL7Recode.Create("concat Primary Address #2 field components PID.11.2 + PID.11.3 + PID.11.4", (parameters, message, setID, value) =>
                {
                    // Always reads the first repetition of PID-11 in set 1, not the setID passed
                    // in.
                    var repeat = message.Segment("PID").SegmentSet(1).GetRepeat(11);
                    // Missing components become empty strings, so the filter below drops them
                    // along with blank ones.
                    var strings = new[]
                    {
                        repeat.GetValue(2) ?? "",
                        repeat.GetValue(3) ?? "",
                        repeat.GetValue(4) ?? "",
                    }.Where(f => !string.IsNullOrWhiteSpace(f));
                    // With components "Apt 2", "" and "Toronto" the result is "Apt 2 Toronto".
                    // When all three are blank it is an empty string.
                    var val = string.Join(" ", strings);
                    // Blank components are dropped before joining with spaces, and the result is
                    // capped at 40 characters.
                    return val.Substring(0, Math.Min(40, val.Length));
                });
            }

            /// <summary>
            /// Runs the inner recode first, then adds a chart prefix chosen by MSH-3, ignoring
            /// case. An unlisted sender gets no prefix.
            /// </summary>
            public static IHL7Recode RecodeJalmeVexChartPrefix(IHL7Recode innerRecode)
            {
                // The inner recode is captured in the closure and runs on every execution of the
                // returned recode.
                var otherRecode = innerRecode;
                return DelegatedHL7Recode.Create("Recode JalmeVex Chart Prefix", (parameters, message, setID, value) =>
                {
                    // An empty or null value is returned before the inner recode runs, so it never
                    // receives a prefix.
                    if (string.IsNullOrEmpty(value))
                    {
                        return value;
                    }

                    // The prefix is added to the inner recode's output, not to the raw value. An
                    // inner result of "" from sender "AMC" therefore still becomes "A".
                    value = otherRecode.Execute(parameters.NewValue(value));

                    // The sender is read through GetValue() on the first repetition of MSH-3 in
                    // set 1.
                    string senderID = message.Segment("MSH").SegmentSet(1).GetRepeat(3).GetValue();
                    string chartPrefix = "";
                    // Matching uses the upper-cased sender, so "amc" and "AMC" both give "A", and
                    // an inner result of "12345" becomes "A12345". Some prefixes are two letters
                    // long.
                    switch (senderID.ToUpper())
                    {
                        case "AMC":
                            chartPrefix = "A";
                            break;
                        case "BEH":
                            chartPrefix = "BE";
                            break;
                        case "BTC":
                            chartPrefix = "B";
                            break;
                        case "CMH":
                            chartPrefix = "C";
                            break;
                        case "DSC":
                            chartPrefix = "SP";
                            break;
                        case "EHC":
                            chartPrefix = "E";
                            break;
                        case "LMH":
                            chartPrefix = "L";
                            break;
                        case "MGC":
                            chartPrefix = "X";
                            break;
                        case "MOH":
                            chartPrefix = "M";
                            break;
                        case "NDH":
                            chartPrefix = "N";
                            break;
                        case "PDH":
                            chartPrefix = "P";
                            break;
                        case "PMC":
                            chartPrefix = "J";
                            break;
                        case "RHD":
                            chartPrefix = "R";
                            break;
                        case "SAH":
                            chartPrefix = "SA";
                            break;
                        case "SCH":
                            chartPrefix = "S";
                            break;
                        case "SRC":
                            chartPrefix = "G";
                            break;
                        case "VDC":
                            chartPrefix = "VI";
                            break;
                        default:
                            chartPrefix = "";
                            break;
                    }
                    return chartPrefix + value;
                });
            }

            public static IHL7Recode RecodeDeficiencyDetailStatusFields_Bravivik()
            {
                // Whitespace-only input counts as no code and yields an empty status.
                return DelegatedHL7Recode.Create("Deficiency to complete: OBR.32.1 if Deiciency code is not blank, set defiency status to complete",
                    (parameters, message, setID, value) =>
                    {
                        // Status "C" is set whenever a deficiency code is present.
                        return value.Trim().Length > 0 ? "C" : "";
                    });
            }
        }
    }
}
