/*
 * Static factory methods in MeldaNo build HL7 recodes by passing DelegatedHL7Recode.Create a
 * string and a lambda. Each lambda takes the parameters, the message, a set ID and the current
 * field value, and returns the replacement string. Some lambdas only reshape the incoming value
 * through trimming, suffix rules or code tables. Others read more fields of the same message, such
 * as the EVN event type or PV1 dates, some at the passed setID and some always at set 1. The
 * lambdas share no state, and several event guards are substring IndexOf tests on comma-separated
 * lists, so an empty or partial event code can match.
 */
using System;
using System.Text;
using LORLANIX.ClientInterfaces;
using LORLANIX.ClientInterfaces.Plugin;
using LORLANIX.HL7;
using LORLANIX.Common;
using LORLANIX.ModuleManagement;

namespace LORLANIX.HL7.BIConvertor
{
    public static partial class Recodes
    {
        public static class MeldaNo
        {
            /// <summary>
            /// 生成BIRTH_PLACE(出生地)
            /// </summary>
            public static IHL7Recode RecodeBirthplace()
            {
                return DelegatedHL7Recode.Create(
                    "",
                    (parameters, message, setID, value) =>
                    {
                        StringBuilder s = new StringBuilder();
                        s.Append(message.GetValue("PV1", setID, 8, 1, 2, 1));
                        s.Append(" ");
                        string tmp = message.GetValue("PV1", setID, 8, 1, 3, 1).Trim();
                        if (tmp.Length > 0)
                        {
                            s.Append(tmp);
                            s.Append(" ");
                        }

                        s.Append(message.GetValue("PV1", setID, 8, 1, 4, 1).Trim());  // Birthplace - Country - PV1.8.1.4
                        // Double spaces are collapsed and the result is trimmed. Parts "X", "",
                        // "Y" give "X Y", parts "", "", "Y" give " Y" and then "Y", and all-blank
                        // parts give "". A run of three spaces only shrinks to two.
                        return s.ToString().Replace("  ", " ").Trim();
                    });
            }


            /// <summary>
            /// Interchanged from "PV1.10" (Hospital Service). For ADT^A18 and A34 and A35 and A36, the field will be set to blank.
            /// </summary>
            public static IHL7Recode GetInstitution()
            {
                return DelegatedHL7Recode.Create(
                    "PV1.10",
                    (parameters, message, setID, value) =>
                    {
                        var eventValue = message.GetValue("EVN", 1, 1, 1, 1, 1);
                        // This is a substring test, so an empty event value is excluded first
                        // (IndexOf("") is 0) and keeps its institution.
                        if (!string.IsNullOrEmpty(eventValue) && "A18,A34,A35,A36".IndexOf(eventValue) >= 0)
                        {
                            // Substring matching also blanks partial codes such as "A3" or "34",
                            // not only the four listed events.
                            return "";
                        }

                        // Both dates come from PV1 set 1, not from the passed setID, and only
                        // their first eight characters are formatted.
                        var admitDate = message.GetValue("PV1", 1, 44, 1, 1, 1).Left(8).FormatDateFlat();
                        var dischargeDate = message.GetValue("PV1", 1, 45, 1, 1, 1).Left(8).FormatDateFlat();
                        // The discharge date wins when present; otherwise the admit date is used,
                        // and it may itself be empty.
                        var visitDate = dischargeDate.Length > 0 ? dischargeDate : admitDate;

                        // Only the first twelve characters of the incoming value go to the
                        // institution lookup, together with the chosen date.
                        return cGetInstititionInterchange_Dalronix.Execute(value.Left(12), visitDate);
                    });
            }

            /// <summary>
            /// Interchanged from "PV1.10" (Hospital Service).
            /// </summary>
            public static IHL7Recode GetMISCode()
            {
                return DelegatedHL7Recode.Create(
                    "PV1.10",
                    (parameters, message, setID, value) =>
                    {
                        var eventType = message.GetValue("EVN", 1, 1, 1, 1, 1);
                        var retval = "";
                        // Unlike GetInstitution, an empty event type is not excluded here:
                        // IndexOf("") is 0, so a message without an event still gets a lookup.
                        // Fragments such as "A0" also pass.
                        if ("A01,A04,A10".IndexOf(eventType) >= 0)
                        {
                            // The date is the same PV1 set 1 field that GetInstitution calls
                            // admitDate, and the full value, untruncated, goes to the lookup.
                            var date = message.GetValue("PV1", 1, 44, 1, 1, 1).Left(8).FormatDateFlat();
                            retval = cGetMISCodeInterchange_Dalronix.Execute(value, date);
                        }

                        // Events outside the list return an empty string, not the incoming value.
                        return retval;
                    });
            }

            /// <summary>
            /// Base on "PV1.36 Disposition Code".
            /// </summary>
            public static IHL7Recode RecodeDeathDate()
            {
                return DelegatedHL7Recode.Create(
                    "Base on Disposition Code: PV1.36",
                    // Base on Disposition Code: PV1.36
                    (parameters, message, setID, value) =>
                    {
                        var eventType = message.GetValue("EVN", 1, 1, 1, 1, 1);
                        // An empty event type passes this guard too, since IndexOf("") is 0; any
                        // other unlisted event blanks the field.
                        if ("A03,A08".IndexOf(eventType) < 0)
                        {
                            return "";
                        }

                        string retval = "";
                        // The trimmed value must be two characters found inside the list string,
                        // so "20" to "23" match, and so do fragments such as "0," or "2,".
                        if (value.Trim().Length == 2 &&
                            "20, 21, 22, 23".IndexOf(value.Trim()) >= 0)
                        {
                            // The result is the PV1.45 date of set 1, the same field
                            // GetInstitution treats as the discharge date.
                            retval = message.GetValue("PV1", 1, 45, 1, 1, 1).Left(8).FormatDateFlat();
                        }

                        return retval;
                    });
            }

            public static IHL7Recode RecodeEncunterNumberNACRS()
            {
                return DelegatedHL7Recode.Create(
                    "EncunterNumber: PID.18.1 and PID.18.2",
                    (parameters, message, setID, value) =>
                    {
                        value = value.Trim();
                        int i = value.Length;
                        // A blank value stays blank; the suffix rules below run only for non-empty
                        // input.
                        if (i > 0)
                        {
                            // A trailing upper-case E or S becomes "001", so "12345E" gives
                            // "12345001". Lower-case letters go to the other branch.
                            if (value.Right(1) == "E" || value.Right(1) == "S")
                            {
                                value = value.Left(i - 1) + "001";
                            }
                            else
                            {
                                // The sub-ID always comes from PID set 1, whatever setID is
                                // passed.
                                var subID = message.GetValue("PID", 1, 18, 1, 2, 1);
                                if (!value.Right(1).IsNumber())
                                {
                                    if (subID.IsNumber())
                                    {
                                        // A trailing non-digit is replaced by the zero-padded
                                        // sub-ID, so "12345X" with sub-ID "7" gives "12345007".
                                        // PadLeft never shortens, so a four-digit sub-ID is used
                                        // whole.
                                        value = value.Left(i - 1) + subID.PadLeft(3, '0');
                                    }
                                    else
                                    {
                                        // Without a numeric sub-ID the trailing non-digit is
                                        // simply dropped, so "12345X" gives "12345".
                                        value = value.Left(i - 1); // remove the extra
                                    }
                                }
                                else
                                {
                                    if (subID.IsNumber())
                                    {
                                        // A value already ending in a digit gets the padded sub-ID
                                        // appended, so "12345" and "7" give "12345007". A
                                        // non-numeric sub-ID leaves the value as it is.
                                        value += subID.PadLeft(3, '0');
                                    }
                                }
                            }
                        }

                        return value;
                    });
            }

            /// <summary>
            /// PID.18.1, and remove the trailing E or S if exists.
            /// </summary>
            public static IHL7Recode RecodeRegisterNumber()
            {
                return DelegatedHL7Recode.Create(
                    "RegisterNumber: PID.18.1",
                    // PID.18.1, and remove the trailing E or S if exists.
                    (parameters, message, setID, value) =>
                    {
                        value = value.Trim();
                        int i = value.Length;
                        if (i > 0)
                        {
                            // Any trailing non-digit is dropped, not only E or S, and i is
                            // decremented to track the new length.
                            if (!value.Right(1).IsNumber())
                            {
                                value = value.Left(i - 1);
                                i--;
                            }

                            // Two more characters then come off the end and the last six remain.
                            // For example, "1234567890E" becomes "1234567890", then "12345678",
                            // then "345678".
                            value = value.Left(i - 2);
                            value = value.Right(6);
                        }

                        return value;
                    });
            }

            /// <summary>
            /// PID.18.1, if ends with “S” =  “1”; if ends with “E” = 3; otherwise blank.
            /// </summary>
            public static IHL7Recode RecodeBasicOption1()
            {
                return DelegatedHL7Recode.Create(
                    "BasicOption1: PID.18.1",
                    (parameters, message, setID, value) =>
                    {
                        value = value.Trim();
                        if (value.Length > 0)
                        {
                            // Only the last character counts, and the match is case-sensitive.
                            // "123S" gives "1", "123E" gives "3", and "123s" or "1234" give an
                            // empty string.
                            switch (value.Right(1))
                            {
                                case "S":
                                    value = "1";
                                    break;
                                case "E":
                                    value = "3";
                                    break;
                                default:
                                    value = "";
                                    break;
                            }
                        }

                        return value;
                    });
            }

            public static IHL7Recode RecodeChiefComplain()
            {
                return DelegatedHL7Recode.Create(
                    "",
                    (parameters, message, setID, value) =>
                    {
                        StringBuilder s = new StringBuilder();
                        s.Append(value);
                        // The DG1 code is read at the passed setID and appended after " - " only
                        // when it is non-blank, so "Pain" and "R10" give "Pain - R10". The value
                        // is not trimmed, so a blank value with "R10" yields " - R10".
                        string DiagnosisCode = message.GetValue("DG1", setID, 4, 1, 1, 1).Trim();
                        if (DiagnosisCode.Length > 0)
                        {
                            s.Append($" - {DiagnosisCode}");
                        }

                        return s.ToString();
                    });
            }

            public static IHL7Recode RecodeRESP()
            {
                return DelegatedHL7Recode.Create(
                    "",
                    //H, HBC, IOH (In-House Responsibility) = H,  DND, RCM (Do Not Disclose) = DND, TP, S, U (Shift to Other Hospital = S, SP, N, X (No Change) = N, PELRARO, OPC, DVA = same as original.
                    (IHL7RecodeParameters parameters, HMessage message, int setID, string value) =>
                    {
                        // Matching ignores case and surrounding spaces. PELRARO, OPC and DVA come back
                        // upper-cased but not trimmed, and unknown codes are returned exactly as
                        // received.
                        switch (value.Trim().ToUpper())
                        {
                            case "HBC":
                            case "IOH":
                            // HX is also grouped with the in-house codes, so " hx " returns "H".
                            case "HX":
                            case "H":
                                return "H";
                            case "PELRARO":
                            case "OPC":
                            case "DVA":
                                return value.ToUpper();

                            case "DND":
                            case "RCM":
                                return "DND";

                            case "TP":
                            case "S":
                            case "U":
                                return "S";

                            case "SP":
                            case "N":
                            case "X":
                                return "N";

                            default:
                                return value;
                        }
                    });
            }

            public static IHL7Recode RecodeAdmitAmbulance()
            {
                return DelegatedHL7Recode.Create(
                    "",
                    //C, AA, CA = C; G, AM, GA, PA = G; PD, OT, ST, W, Wx = blank
                    (IHL7RecodeParameters parameters, HMessage message, int setID, string value) =>
                    {
                        // Codes are trimmed and upper-cased only for matching, so " ca " gives "C"
                        // and " am " gives "G".
                        switch (value.Trim().ToUpper())
                        {
                            case "AA":
                            case "CA":
                            case "C":
                                return "C";

                            case "AM":
                            case "GA":
                            case "PA":
                            case "G":
                                return "G";

                            case "PD":
                            case "OT":
                            case "ST":
                                return "";

                            // Every W code, including WA and WI, is blanked here;
                            // RecodeArrivalMode instead keeps WA and WI as "WI".
                            case "WA":
                            case "WC":
                            case "WI":
                            case "WT":
                            case "W":
                                return "";
                        }

                        // Unmatched codes fall through and return the original value with its
                        // spacing and case.
                        return value;
                    });
            }

            public static IHL7Recode RecodeArrivalMode()
            {
                return DelegatedHL7Recode.Create(
                    "",
                    (IHL7RecodeParameters parameters, HMessage message, int setID, string value) =>
                    {
                        switch (value.Trim().ToUpper())
                        {
                            case "AA":
                            case "CA":
                            case "C":
                                return "C";

                            case "AM":
                            case "GA":
                            case "PA":
                            case "G":
                                return "G";

                            case "PD":
                            case "OT":
                            case "ST":
                            case "WC":
                            case "WT":
                            case "W":
                                return "";

                            // WA and WI both become "WI"; this is the only point where ArrivalMode
                            // differs from AdmitAmbulance.
                            case "WA":
                            case "WI":
                                return "WI";
                        }

                        // Unmatched codes return the original, untrimmed value.
                        return value;
                    });
            }

            /// <summary>
            /// Map > BI_DISPOSITION: 06 or 07 or 10 if not missing to 09; 09 or 13 if not missing to 08; 11 to 01; 20 or 23 or 21 or 22 to 10
            /// </summary>
            public static IHL7Recode RecodeDispositionCode_NACRS()
            {
                return DelegatedHL7Recode.Create(
                    "",
                    (IHL7RecodeParameters parameters, HMessage message, int setID, string value) =>
                    {
                        // Matching trims the value but is otherwise exact, with no other condition
                        // checked. " 07 " gives "09", "11" gives "01" and "22" gives "10", while
                        // an unmatched code such as "05" comes back with its original spacing.
                        switch (value.Trim())
                        {
                            case "06":
                            case "07":
                            case "10":
                                return "09";
                            case "09":
                            case "13":
                                return "08";
                            case "11":
                                return "01";
                            case "20":
                            case "23":
                            case "21":
                            case "22":
                                return "10";
                            default:
                                return value;
                        }
                    });
            }

            public static IHL7Recode RecodeDoctorName()
            {
                return DelegatedHL7Recode.Create(
                    "",
                    (parameters, message, setID, value) =>
                    {
                        StringBuilder s = new StringBuilder();
                        // Builds ZNK.1.1.2, then ZNK.1.1.3 only when it is non-blank, then
                        // ZNK.1.1.1 at the passed setID, separated by single spaces; the first and
                        // last parts are not trimmed.
                        s.Append(message.GetValue("ZNK", setID, 1, 1, 2, 1));
                        s.Append(" ");
                        string tmp = message.GetValue("ZNK", setID, 1, 1, 3, 1).Trim();
                        if (tmp.Length > 0)
                        {
                            s.Append(tmp);
                            s.Append(" ");
                        }

                        s.Append(message.GetValue("ZNK", setID, 1, 1, 1, 1));
                        // Results of two characters or fewer after trimming count as empty. Only
                        // "B" in the last part gives " B", which is one character after trimming,
                        // so "" is returned; "A" and "B" give "A B" and are kept.
                        if (s.ToString().Trim().Length <= 2)
                        {
                            return "";
                        }

                        // The result is not trimmed, so an empty first part leaves a leading
                        // space, as in " ABC".
                        return s.ToString().Replace("  ", " ");
                    });
            }

            public static IHL7Recode RecodeContactType_Doctor()
            {
                return DelegatedHL7Recode.Create(
                    "",
                    (parameters, message, setID, value) =>
                    {
                        // Returns "DR" only when the incoming value is non-blank and at least one
                        // of the first three ZNK.1 components at setID is non-blank. Otherwise the
                        // value comes back unchanged, blank included.
                        if (value.Trim().Length > 0)
                        {
                            var v1 = message.GetValue("ZNK", setID, 1, 1, 1, 1).Trim();
                            var v2 = message.GetValue("ZNK", setID, 1, 1, 2, 1).Trim();
                            var v3 = message.GetValue("ZNK", setID, 1, 1, 3, 1).Trim();
                            if ((v1 + v2 + v3).Trim().Length > 0)
                            {
                                return "DR";
                            }
                        }

                        return value;
                    });
            }
        }
    }
}
