/*
 * Collects HL7 recodes: each factory method returns an IHL7Recode built by
 * DelegatedHL7Recode.Create from a description and a lambda taking (parameters, message, setID,
 * value) and returning the replacement string for one output element. Nested static classes group
 * the recodes by target. Many lambdas ignore value and read other fields of the message instead:
 * several scan the PID-3 repetitions for an identifier type, and others consult PV1 or ZCW. The
 * Bravivik classes differ: they return the occurrence number of a matching repetition rather than
 * a recoded string. None of this code keeps shared state, so recodes can be created and applied in
 * any order.
 */
using System;
using System.Text;
using LORLANIX.ClientInterfaces;
using LORLANIX.Common;
using System.Collections.Generic;

namespace LORLANIX.HL7.BIConvertor
{
    public static partial class Recodes
    {
        public static partial class Bravivik
        {
            /// <summary>
            /// Finds which repetition of PID-5 carries name type code L, so a mapping can point at
            /// that occurrence instead of assuming the first repetition.
            /// </summary>
            public static class cGetMapReCodeNameCodeL
            {
                public static int Execute(HMessage message)
                {
                    // GetRepeats(5) yields the repetitions of PID field 5 for the first PID
                    // segment set; a null result is treated the same as no match.
                    IEnumerable<Repeat> _repeats = message.Segment("PID").SegmentSet(1).GetRepeats(5);

                    if (_repeats != null)
                    {
                        foreach (Repeat repeat in _repeats)
                        {
                            // Component 7 holds the type code; the comparison is exact and
                            // case-sensitive, and the first matching repetition wins even if later
                            // ones also match.
                            if (repeat.GetValue(7) == "L")
                            {
                                return repeat.Occurrence;
                            }
                        }
                    }

                    // Zero means either that the field was absent or that no repetition had the
                    // code; a caller cannot tell these cases apart.
                    return 0;
                }
            }

            /// <summary>
            /// Same search as the name lookup above, applied to PID-11 and returning the occurrence
            /// of the first repetition whose component 7 is exactly H.
            /// </summary>
            public static class cGetMapReCodeAddressCodeH
            {
                public static int Execute(HMessage message)
                {
                    IEnumerable<Repeat> _repeats = message.Segment("PID").SegmentSet(1).GetRepeats(11);

                    if (_repeats != null)
                    {
                        foreach (Repeat repeat in _repeats)
                        {
                            if (repeat.GetValue(7) == "H")
                            {
                                return repeat.Occurrence;
                            }
                        }
                    }

                    return 0;
                }
            }

            /// <summary>
            /// Same pattern for PID-13, except that the type code sits in component 3 and must
            /// equal PH exactly.
            /// </summary>
            public static class cGetMapReCodePhoneCodePH
            {
                public static int Execute(HMessage message)
                {
                    IEnumerable<Repeat> _repeats = message.Segment("PID").SegmentSet(1).GetRepeats(13);

                    if (_repeats != null)
                    {
                        foreach (Repeat repeat in _repeats)
                        {
                            if (repeat.GetValue(3) == "PH")
                            {
                                return repeat.Occurrence;
                            }
                        }
                    }

                    return 0;
                }
            }
        }

        public static class SydaNo
        {
            /// <summary>
            /// Strips the trimmed encounter number down to its register part; only values longer
            /// than five characters are cut.
            /// </summary>
            public static IHL7Recode RecodeRegisterNumber()
            {
                return DelegatedHL7Recode.Create("Return Register Number (based on the encounter number)", (parameters, message, setID, value) =>
                {
                    var result = value.Trim();
                    // A value of five characters or fewer is returned trimmed but otherwise
                    // unchanged, so short inputs pass through rather than becoming empty.
                    if (result.Length > 5)
                    {
                        // Keeps Length - 5 characters starting at position 3 as
                        // cCommonMethods.SubString counts positions; with a 12-character value, 7
                        // characters remain.
                        result = cCommonMethods.SubString(result, 3, result.Length - 5);
                    }
                    return result;
                });
            }

            /// <summary>
            /// Removes every slash and changes nothing else, for example 12/345 becomes 12345; the
            /// value is not trimmed.
            /// </summary>
            public static IHL7Recode RecodeAA3()
            {
                return DelegatedHL7Recode.Create("Return Register Number (based on the encounter number)", (parameters, message, setID, value) =>
                {
                    value = value.Replace("/", "");
                    return value;
                });
            }

            /// <summary>
            /// Takes up to 20 characters from position 1 via the shared SubString helper, then
            /// passes that piece to UnFormatChart with an empty first argument.
            /// </summary>
            public static IHL7Recode ChartNumber()
            {
                return DelegatedHL7Recode.Create("Remove first character J. Formats the value to the raw Chart format", (parameters, message, setID, value) =>
                {
                    value = cCommonMethods.UnFormatChart("", cCommonMethods.SubString(value, 1, 20));
                    return value;
                });
            }
        }

        public static class Fennetro
        {
            /// <summary>
            /// Translates a source patient service code into the target code set; several source
            /// codes collapse onto one target, for example 400 and 701 both become 01, and 420, 703
            /// and 704 all become 51.
            /// </summary>
            public static IHL7Recode RecodePatientService()
            {
                return DelegatedHL7Recode.Create("Patient Service", (parameters, message, setID, value) =>
                {
                    // Matching is exact on the raw value, so a code with surrounding spaces or
                    // leading zeros falls to the default branch; a null value also reaches
                    // default.
                    switch (value)
                    {
                        case "1601": value = "31"; break;
                        case "602": value = "12"; break;
                        case "1603": value = "33"; break;
                        case "400":
                        case "701": value = "01"; break;
                        case "421":
                        case "1101": value = "54"; break;
                        case "420":
                        case "703": value = "51"; break;
                        case "605": value = "15"; break;
                        case "1604": value = "30"; break;
                        case "702": value = "55"; break;
                        case "608":
                        case "801": value = "66"; break;
                        case "621": value = "101"; break;
                        case "622": value = "102"; break;
                        case "610": value = "103"; break;
                        case "611": value = "104"; break;
                        case "1102": value = "97"; break;
                        case "612": value = "16"; break;
                        case "613": value = "17"; break;
                        case "1606": value = "32"; break;
                        case "704": value = "51"; break;
                        case "900": value = "62"; break;
                        case "1607": value = "34"; break;
                        case "1000": value = "60"; break;
                        case "1620": value = "41"; break;
                        case "623": value = "25"; break;
                        case "1626":
                        case "1608": value = "40"; break;
                        case "705": value = "56"; break;
                        case "1621": value = "42"; break;
                        case "920": value = "63"; break;
                        case "1622": value = "44"; break;
                        case "1020": value = "61"; break;
                        case "1623": value = "45"; break;
                        case "1420": value = "65"; break;
                        case "1624": value = "46"; break;
                        case "1720": value = "49"; break;
                        case "1625": value = "47"; break;
                        case "1103": value = "20"; break;
                        case "620": value = "22"; break;
                        case "624": value = "27"; break;
                        case "1609": value = "35"; break;
                        case "1400": value = "64"; break;
                        case "802": value = "81"; break;
                        case "614":
                        case "615": value = "10"; break;
                        case "1610": value = "36"; break;
                        case "1700": value = "39"; break;
                        case "1611": value = "37"; break;
                        // A value made of a single double-quote character passes through untouched
                        // instead of being blanked.
                        case "\"": break;
                        // Any unlisted code, including an empty string, yields an empty result
                        // rather than the original value.
                        default: value = ""; break;
                    }
                    return value;
                }
                );
            }

            /// <summary>
            /// Maps disposition codes 1 to 4 onto 06, 07, 12 and 14 for the A06 event; the quote
            /// character passes through and everything else becomes empty.
            /// </summary>
            public static IHL7Recode RecodeDispositionCode_A06()
            {
                return DelegatedHL7Recode.Create("Disposition Code: Overwrite Disposition Code for A06 event", (parameters, message, setID, value) =>
                {
                    switch (value)
                    {
                        case "1": value = "06"; break;
                        case "2": value = "07"; break;
                        case "3": value = "12"; break;
                        case "4": value = "14"; break;
                        case "\"": break;
                        default: value = ""; break;
                    }
                    return value;
                }
                );
            }

            /// <summary>
            /// Emits 631 when either the incoming value or ZID.19.1 is present; otherwise returns
            /// an empty string.
            /// </summary>
            public static IHL7Recode RecodeProjectNumber_631()
            {
                return DelegatedHL7Recode.Create("Project Number 631: Returns altered value for an HL7 element that requires special handling", (parameters, message, setID, value) =>
                {
                    string _value = string.Empty;
                    // The value test uses raw Length, so a value of only spaces still counts as
                    // present and produces 631.
                    if (value.Length > 0 || message[(HPath)"ZID.19.1"] != String.Empty)
                    {
                        _value = "631";
                    }
                    return _value;
                }
                );
            }

            /// <summary>
            /// Always returns 550, whatever the incoming value or message holds.
            /// </summary>
            public static IHL7Recode RecodeProjectNumber_550()
            {
                return DelegatedHL7Recode.Create("Project Number 550: Returns altered value for an HL7 element that requires special handling", (parameters, message, setID, value) =>
                {
                    string _value = "550";
                    return _value;
                });
            }


            /// <summary>
            /// Returns Y only when the whole value is E in either case, for example e gives Y; the
            /// value is not trimmed, so a padded E gives an empty result.
            /// </summary>
            public static IHL7Recode RecodeEDVisitIndicator()
            {
                return DelegatedHL7Recode.Create("ED Visit Indicator: If patient class is E, set value to Y", (parameters, message, setID, value) =>
                {
                    string _value = string.Empty;
                    if (value.ToUpper() == "E")
                    {
                        _value = "Y";
                    }
                    return _value;
                }
                );
            }

            /// <summary>
            /// Returns 1 when the value has any non-blank content and an empty string otherwise.
            /// </summary>
            public static IHL7Recode RecodeAccessPrimaryHealthCareCode()
            {
                return DelegatedHL7Recode.Create("AccessPrimaryHealthCareCode: If family physician ID is not blank, set value to 1", (parameters, message, setID, value) =>
                {
                    string _value = string.Empty;
                    // Trimming first means a value of only spaces counts as blank.
                    if (value.Trim().Length > 0)
                    {
                        _value = "1";
                    }
                    return _value;
                }
                );
            }

            public static IHL7Recode RecodeMHRS_X4()
            {
                return DelegatedHL7Recode.Create("MHRS X4: base on RESP", (parameters, message, setID, value) =>
                {
                    string jhn = "";
                    int i;
                    // Checks at most five repetitions of PID-3, reading component 5 as the
                    // identifier type and component 1 as the identifier.
                    for (i = 1; i <= 5; i++)
                    {
                        string type = (string)message.GetValue("PID", setID, 3, i, 5, 1);
                        // A null type ends the scan, so a JHN entry placed after a missing
                        // repetition is never reached.
                        if (type == null) break;
                        if (type.ToUpper() == "JHN")
                        {
                            jhn = (string)message.GetValue("PID", setID, 3, i, 1, 1);
                            break;
                        }
                    }
                    // A JHN entry whose identifier is null or blank does not count, so control
                    // falls through to the PV1 test exactly as if no JHN entry existed.
                    if (jhn != null && jhn.Trim().Length > 0)
                    {
                        return "1";
                    }
                    else
                    {
                        // Compared as exact strings, so 5 and 05 are both listed explicitly; a
                        // padded or lowercase value matches nothing.
                        string PatientClass = message[(HPath)"PV1.20.1"];
                        if (PatientClass == "5" || PatientClass == "05" || PatientClass == "I")
                        {
                            return "9";
                        }
                        else
                        {
                            return "";
                        }
                    }
                }
                );

            }


            /// <summary>
            /// Returns 1 for CAN and 2 for USA, case-insensitively; every other value, including
            /// empty or padded text, returns 3.
            /// </summary>
            public static IHL7Recode RecodeMHRS_X10()
            {
                return DelegatedHL7Recode.Create("MHRS X10: ", (parameters, message, setID, value) =>
                {

                    if (value.ToUpper() == "CAN") return "1";
                    if (value.ToUpper() == "USA") return "2";
                    // There is no empty result here, so a missing country still yields 3.
                    return "3";

                }
                );

            }

            /// <summary>
            /// Returns 1 when the value is IKE or IHE in any case and 0 otherwise; the value is not
            /// trimmed.
            /// </summary>
            public static IHL7Recode RecodeMHRS_X8a()
            {
                return DelegatedHL7Recode.Create("MHRS X8a: ", (parameters, message, setID, value) =>
                {

                    if (value.ToUpper() == "IKE" || value.ToUpper() == "IHE")
                    {
                        return "1";
                    }
                    else
                    {
                        return "0";
                    }
                    ;

                }
                );

            }

            public static IHL7Recode RecodeMHRS_X8b()
            {
                return DelegatedHL7Recode.Create("MHRS X8b: ", (parameters, message, setID, value) =>
                {
                    var VisitNumber = message[(HPath)"PV1.4.1"];
                    if (value.ToUpper() == "I" && VisitNumber.Trim().Length > 0)
                    {
                        return "1";
                    }
                    else
                    {
                        return "0";
                    }
                    ;

                }
                );

            }

            /// <summary>
            /// Returns 15 for a trimmed three-character value found in the listed code text,
            /// otherwise an empty string.
            /// </summary>
            public static IHL7Recode RecodeMHRS_P5()
            {
                return DelegatedHL7Recode.Create("MHRS P5: ", (parameters, message, setID, value) =>
                {

                    // The length test runs first, so a longer value such as 2100 is rejected even
                    // though the list text contains 210; 210 passes both tests and gives 15.
                    if (value.Trim().Length == 3 && ! ("110,111,210,211,212".IndexOf(value.Trim()) < 0))
                    {
                        return "15";
                    }
                    else
                    { 
                        return ""; 
                    };

                }
                );

            }

            /// <summary>
            /// Returns the unformatted chart number only when the value is non-blank and PV1.14.1
            /// is exactly N; otherwise returns an empty string.
            /// </summary>
            public static IHL7Recode RecodeCPI_MotherChart()
            {
                return DelegatedHL7Recode.Create("MHRS X4: base on RESP", (parameters, message, setID, value) =>
                {
                    // The trim is used only for the blank test; UnFormatChart receives the value
                    // as received.
                    if (value.Trim().Length > 0 && message[(HPath)"PV1.14.1"] == "N")
                    {
                        return cCommonMethods.UnFormatChart("", value);
                    }
                    else
                    { 
                        return "";
                    }
                }
                );

            }


        }      


        public static class LANVIVEX
        {
            /// <summary>
            /// Prefers the identifier from the first PID-3 repetition typed MRN (case-insensitive),
            /// run through UnFormatChart, and falls back to the incoming value.
            /// </summary>
            public static IHL7Recode RecodeChartNumber_LANVIVEX()
            {
                return DelegatedHL7Recode.Create("", (parameters, message, setID, value) =>
                {
                    string chartnumber = "";
                    // Uses the same five-repetition scan as the other PID-3 lookups; the scan
                    // stops at the first repetition whose type is null.
                    for (int i = 1; i <= 5; i++)
                    {
                        string type = (string)message.GetValue("PID", setID, 3, i, 5, 1);
                        if (type == null) break;
                        if (type.ToUpper() == "MRN")
                        {
                            chartnumber = cCommonMethods.UnFormatChart("", (string)message.GetValue("PID", setID, 3, i, 1, 1));
                            break;
                        }
                    }
                    // The fallback also applies when an MRN entry was found but unformatted to an
                    // empty string.
                    if (chartnumber.Length == 0)
                    {
                        chartnumber = cCommonMethods.UnFormatChart("", value);
                    }
                    return chartnumber;
                }
                );
            }

            /// <summary>
            /// Returns component 1 of the first PID-3 repetition typed JHN; the incoming value is
            /// not used, and the result is empty when no JHN entry is reached.
            /// </summary>
            public static IHL7Recode RecodeHCN_LANVIVEX()
            {
                return DelegatedHL7Recode.Create("", (parameters, message, setID, value) =>
                {
                    string hcn = "";
                    for (int i = 1; i <= 5; i++)
                    {
                        string type = (string)message.GetValue("PID", setID, 3, i, 5, 1);
                        if (type == null) break;
                        if (type.ToUpper() == "JHN")
                        {
                            // Returned exactly as GetValue gives it, without trimming or
                            // unformatting.
                            hcn = (string)message.GetValue("PID", setID, 3, i, 1, 1);
                            break;
                        }
                    }
                    return hcn;
                }
                );
            }

            /// <summary>
            /// Same JHN scan as the health card number, but returns component 4 of that repetition.
            /// </summary>
            public static IHL7Recode RecodeHCNProvince_LANVIVEX()
            {
                return DelegatedHL7Recode.Create("", (parameters, message, setID, value) =>
                {
                    string province = "";
                    for (int i = 1; i <= 5; i++)
                    {
                        string type = (string)message.GetValue("PID", setID, 3, i, 5, 1);
                        if (type == null) break;
                        if (type.ToUpper() == "JHN")
                        {
                            province = (string)message.GetValue("PID", setID, 3, i, 4, 1);
                            break;
                        }
                    }
                    return province;
                }
                );
            }

            /// <summary>
            /// Same JHN scan, returning component 11 of that repetition.
            /// </summary>
            public static IHL7Recode RecodeHCNVerson_LANVIVEX()
            {
                return DelegatedHL7Recode.Create("", (parameters, message, setID, value) =>
                {
                    string version = "";
                    for (int i = 1; i <= 5; i++)
                    {
                        string type = (string)message.GetValue("PID", setID, 3, i, 5, 1);
                        if (type == null) break;
                        if (type.ToUpper() == "JHN")
                        {
                            version = (string)message.GetValue("PID", setID, 3, i, 11, 1);
                            break;
                        }
                    }
                    return version;
                }
                );
            }

            /// <summary>
            /// Returns 1 when any of the first three components of the first PID-10 repetition has
            /// non-blank content, otherwise 0.
            /// </summary>
            public static IHL7Recode RecodeAboriginalStatus_LANVIVEX()
            {
                return DelegatedHL7Recode.Create("", (parameters, message, setID, value) =>
                {
                    string status = "0";
                    string race = (string)message.GetValue("PID", setID, 10, 1, 1, 1);
                    string ethnicOrigin = (string)message.GetValue("PID", setID, 10, 1, 2, 1);
                    string tribeCode = (string)message.GetValue("PID", setID, 10, 1, 3, 1);
                    // Nulls are replaced so that the concatenation below cannot carry null into
                    // the test.
                    if (race == null) race = "";
                    if (ethnicOrigin == null) ethnicOrigin = "";
                    if (tribeCode == null) tribeCode = "";
                    // Tests the joined text, for example an empty race, a null origin and a tribe
                    // code of two spaces give two spaces, which trims to nothing and leaves 0.
                    if ((race + ethnicOrigin + tribeCode).Trim().Length > 0)
                    {
                        status = "1";
                    }
                    return status;
                }
                );
            }
        }

        public static class Sydavik
        {
            /// <summary>
            /// Extracts the register part of the encounter number by dropping two characters from
            /// each end and then stripping leading zeros.
            /// </summary>
            public static IHL7Recode RegisterNumberSydavik()
            {
                return DelegatedHL7Recode.Create("Return Register Number (based on the encounter number)", (parameters, message, setID, value) =>
                {
                    var result = value.Trim();
                    // Values shorter than five characters give an empty result, unlike the SydaNo
                    // version, which keeps short values.
                    if (result.Length >= 5)
                    {
                        // Zero-based Substring: for AB00123XY, of length 9, this takes 5
                        // characters from index 2, giving 00123.
                        result = result.Substring(2, result.Length - 4);
                    }
                    else
                    {
                        result = "";
                    }
                    // Leading zeros go last, so 00123 becomes 123, and an all-zero middle becomes
                    // empty.
                    return result.TrimStart('0');
                });
            }
            /// <summary>
            /// Returns the series date from ZCW-17 when both its date and time parts parse;
            /// otherwise formats the first eight characters of the incoming discharge value.
            /// </summary>
            public static IHL7Recode DischargeDateSydavik()
            {
                return DelegatedHL7Recode.Create("if series date/time is not blank, use series date/time. Others use regular discharge date/time", (parameters, message, setID, value) =>
                {
                    // Reads ZCW set 1 regardless of setID; the null-conditional Trim lets a
                    // missing field count as blank.
                    string dateTime = message.GetValue("ZCW", 1, 17, 1, 1, 1)?.Trim();
                    if (!string.IsNullOrEmpty(dateTime))
                    {
                        // The first eight characters are expected to hold the date in yyyyMMdd
                        // form and are formatted only when they are all digits.
                        string seriesDate = dateTime.Trim().Left(8);
                        if (!seriesDate.IsNumber())
                        {
                            seriesDate = "";
                        }
                        else
                        {
                            seriesDate = seriesDate.FormatDateFlat();
                        }
                        // Characters 8 to 11 of a value at least 12 long are taken as HHmm;
                        // shorter values leave the time empty.
                        string seriesStartTime = dateTime.Trim();
                        if (seriesStartTime == null || seriesStartTime.Length < 12)
                        {
                            seriesStartTime = "";
                        }
                        else
                        {
                            seriesStartTime = seriesStartTime.Substring(8, 4);
                            if (!seriesStartTime.IsNumber())
                            {
                                seriesStartTime = "";
                            }
                            else
                            {
                                seriesStartTime = seriesStartTime.FormatTimeFlat();
                            }
                        }
                        // The time is checked even though only the date is returned, so this
                        // recode and DischargeTimeSydavik choose the series source under the same
                        // condition; changes must be made to both.
                        if (seriesDate.IsDate() && seriesStartTime.IsTime()) return seriesDate;
                    }
                    // Fallback path: a discharge value whose first eight characters are not all
                    // digits yields an empty string.
                    value = value.Trim().Left(8);
                    if (!value.IsNumber())
                    {
                        return "";
                    }
                    return value.FormatDateFlat();
                });
            }
            /// <summary>
            /// Returns the time part matching DischargeDateSydavik: the series start time when both
            /// series parts are valid, otherwise HHmm from characters 8 to 11 of the incoming
            /// value.
            /// </summary>
            public static IHL7Recode DischargeTimeSydavik()
            {
                return DelegatedHL7Recode.Create("if series date/time is not blank, use series date/time. Others use regular discharge date/time", (parameters, message, setID, value) =>
                {
                    string dateTime = message.GetValue("ZCW", 1, 17, 1, 1, 1)?.Trim();
                    if (!string.IsNullOrEmpty(dateTime))
                    {
                        string seriesDate = dateTime.Trim().Left(8);
                        if (!seriesDate.IsNumber())
                        {
                            seriesDate = "";
                        }
                        else
                        {
                            seriesDate = seriesDate.FormatDateFlat();
                        }
                        string seriesStartTime = dateTime.Trim();
                        if (seriesStartTime == null || seriesStartTime.Length < 12)
                        {
                            seriesStartTime = "";
                        }
                        else
                        {
                            seriesStartTime = seriesStartTime.Substring(8, 4);
                            if (!seriesStartTime.IsNumber())
                            {
                                seriesStartTime = "";
                            }
                            else
                            {
                                seriesStartTime = seriesStartTime.FormatTimeFlat();
                            }
                        }
                        // This condition is kept identical to the date recode so that date and
                        // time are drawn from the same source.
                        if (seriesDate.IsDate() && seriesStartTime.IsTime()) return seriesStartTime;
                    }
                    // The null-conditional Trim and the length check make a null or short value
                    // return an empty string instead of throwing.
                    value = value?.Trim();
                    if (value == null || value.Length < 12)
                    {
                        return "";
                    }
                    // For a value laid out as yyyyMMddHHmm, index 8 with length 4 picks out HHmm.
                    value = value.Substring(8, 4);
                    if (!value.IsNumber())
                    {
                        return "";
                    }
                    return value.FormatTimeFlat();
                }
                );
            }

            /// <summary>
            /// Assigns a unit code from the nursing unit name: 30 for critical-care units and 52
            /// for neonatal units; any other unit gives an empty string.
            /// </summary>
            public static IHL7Recode SCUNumberNumberSydavik()
            {
                return DelegatedHL7Recode.Create("Return SCU Number (based on the Nurse Area)", (parameters, message, setID, value) =>
                {
                    var result = "";
                    switch (value.Trim().ToUpper()) // NursingUnit
                    {
                        // Names are compared after trimming and uppercasing, so the labels here
                        // must stay in uppercase to match.
                        case "D5":
                        case "MRH D5 CRITICAL CARE":
                        case "MRH D3 CRITICAL CARE":
                        case "D3CC":
                        case "CCRU":
                        case "EDCC":
                        case "ICU":
                        case "CVH 2 CRITICAL CARE ABC":
                        case "CVH 2 CRITICAL CARE RECOVERY UNIT":
                        case "CVH ED CCU SURGE":
                            result = "30";
                            break;

                        // Anything outside these two groups leaves result as the empty string set
                        // above.
                        case "NIC":
                        case "CVH 4 NICU":
                            result = "52";
                            break;
                    }
                    return result;
                });
            }
        }

        public static partial class Zenmeria
        {
            /// <summary>
            /// Returns the first character of the string GetLanguageCode produces for the value;
            /// the next two recodes take the pieces at offsets 1 and 2, so the three together
            /// spread one code over three elements.
            /// </summary>
            public static IHL7Recode RecodeFirstCharacter()
            {
                return DelegatedHL7Recode.Create("", (parameters, message, setID, value) =>
                {
                    return GetLanguageCode(value).Left(1);
                });
            }

            /// <summary>
            /// Offset 1, length 1, as the SubString extension counts positions.
            /// </summary>
            public static IHL7Recode RecodeSecondCharacter()
            {
                return DelegatedHL7Recode.Create("", (parameters, message, setID, value) =>
                {
                    return GetLanguageCode(value).SubString(1, 1);
                });
            }

            public static IHL7Recode RecodeThirdCharacter()
            {
                return DelegatedHL7Recode.Create("", (parameters, message, setID, value) =>
                {
                    return GetLanguageCode(value).SubString(2, 1);
                });
            }

            /// <summary>
            /// Returns WK when the value has non-blank content, otherwise an empty string.
            /// </summary>
            public static IHL7Recode RecodeContactTypeWK()
            {
                return DelegatedHL7Recode.Create("", (parameters, message, setID, value) =>
                {
                    return value.Trim().Length > 0 ? "WK" : "";
                });
            }

            /// <summary>
            /// Takes a five-character slice ending two characters before the end; trimmed values
            /// shorter than seven characters give an empty string.
            /// </summary>
            public static IHL7Recode RecodeRegisterNumber_DAD()
            {
                return DelegatedHL7Recode.Create("", (parameters, message, setID, value) =>
                {
                    var registerNumberLength = value.Trim().Length;

                    if (registerNumberLength < 7)
                    {
                        return "";
                    }

                    // The start is the trimmed length minus 7, for example 3 for a 10-character
                    // value, and the slice is taken from value as received.
                    return value.SubString(registerNumberLength - 7, 5);
                });
            }

            /// <summary>
            /// For trimmed values of at least seven characters, returns the last seven characters
            /// of value with slashes removed, so the result can be shorter than seven.
            /// </summary>
            public static IHL7Recode RecodeRegisterNumber_NACRS()
            {
                return DelegatedHL7Recode.Create("", (parameters, message, setID, value) =>
                {
                    return value.Trim().Length >= 7 ? value.Right(7).Replace("/", "") : "";
                });
            }

            /// <summary>
            /// Splits an address at the first semicolon and returns the part before it; without a
            /// semicolon the whole value is returned.
            /// </summary>
            public static IHL7Recode RecodeAddress1()
            {
                return DelegatedHL7Recode.Create("", (parameters, message, setID, value) =>
                {
                    var semiColonPosition = value.IndexOf(";");
                    // The test is greater than zero, so a semicolon in position 0 returns the
                    // whole value unchanged, which matches the empty result RecodeAddress2 gives
                    // in that case.
                    return semiColonPosition > 0 ? value.Left(semiColonPosition) : value;
                });
            }

            /// <summary>
            /// Returns the text after the first semicolon, or an empty string when there is none or
            /// it is the first character.
            /// </summary>
            public static IHL7Recode RecodeAddress2()
            {
                return DelegatedHL7Recode.Create("", (parameters, message, setID, value) =>
                {
                    var semiColonPosition = value.IndexOf(";");
                    // The count is the number of characters after the semicolon: for 12 Main
                    // St;Apt 4, 16 - 10 - 1 = 5 gives Apt 4.
                    return semiColonPosition > 0 ? value.Right(value.Length - semiColonPosition - 1) : "";
                });
            }

            /// <summary>
            /// Builds a display name from NK1-2 of the current set as component 2, then component 3
            /// if present, then component 1, each separated by a space.
            /// </summary>
            public static IHL7Recode RecodeContactName()
            {
                return DelegatedHL7Recode.Create("", (parameters, message, setID, value) =>
                {
                    var result = new StringBuilder();
                    // StringBuilder appends nothing for a null, so a missing component leaves only
                    // the separator space.
                    result.Append(message.GetValue("NK1", setID, 2, 1, 2, 1));
                    result.Append(" ");
                    // The middle part and its trailing space are added only when it is non-blank,
                    // which avoids a double space in the usual case.
                    string second_name = message.GetValue("NK1", setID, 2, 1, 3, 1)?.Trim() ?? "";
                    if (second_name.Length > 0)
                    {
                        result.Append(second_name);
                        result.Append(" ");
                    }
                    // Component 1 goes last, for example John, A and Smith give John A Smith.
                    result.Append(message.GetValue("NK1", setID, 2, 1, 1, 1));

                    // The length test uses the trimmed text while the returned text is untrimmed
                    // with double spaces collapsed; a lone surname Li gives Li of length 2, so the
                    // result is empty.
                    return result.ToString().Trim().Length > 2 ? result.ToString().Replace("  ", " ") : "";
                });
            }
        }
    }
}
