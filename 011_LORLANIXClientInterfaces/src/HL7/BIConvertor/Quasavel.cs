/*
 * Returns recodes that reshape incoming values for DAD, NACRS and CCRS outputs. They split a
 * health care number from its version, slice register numbers at fixed positions, map free-text
 * payer, disposition and entry codes to numeric codes, and build a key for admit events. All but
 * GenerateAA1 work on the value alone. GenerateAA1 reads EVN and PV1 fields from the message and
 * appends them to the value. The mapping recodes compare upper-cased text, but only
 * DispositionCode_NACRS and EntryCode also return unmatched input upper-cased.
 */
using LORLANIX.ClientInterfaces;
using System;
using LORLANIX.Common;

namespace LORLANIX.HL7.BIConvertor
{
	public static partial class Recodes
	{
        public static class Quasavel
        {
            /// <summary>
            /// When the trimmed value is longer than ten characters and the two characters after
            /// the tenth are not numeric, they are taken as the version and cut off; for
            /// "1234567890AB" that gives "1234567890". A numeric tail is kept.
            /// </summary>
            public static IHL7Recode HealthCareNumber()
            {
                return DelegatedHL7Recode.Create("",
                    (parameters, message, setID, value) =>
                    {
                        value = value.Trim();
                        // A value of ten characters or fewer is returned trimmed, whatever its
                        // content.
                        if (value.Length > 10)
                        {
                            // The whole tail after the tenth character is dropped, not just the
                            // two characters checked, so "1234567890ABXY" gives "1234567890".
                            if (!cCommonMethods.IsNumber(value.SubString(10, 2)))
                            {
                                return value.Substring(0, 10);
                            }
                        }
                        // A numeric pair keeps the full value, so "123456789012" is returned as
                        // is.
                        return value;
                    });
            }

            /// <summary>
            /// Counterpart of HealthCareNumber: returns the two characters after the tenth only
            /// when they are not numeric. Otherwise it returns an empty string.
            /// </summary>
            public static IHL7Recode HCNVersion()
            {
                return DelegatedHL7Recode.Create("",
                    (parameters, message, setID, value) =>
                    {
                        value = value.Trim();
                        // HealthCareNumber and HCNVersion apply the same test. "1234567890AB"
                        // splits into "1234567890" and "AB", while "123456789012" gives the whole
                        // number and an empty version.
                        if (value.Length > 10)
                        {
                            // SubString, the project extension, takes the two characters at
                            // positions 10 and 11.
                            string version = value.SubString(10, 2);
                            if (!cCommonMethods.IsNumber(version))
                            {
                                return version;
                            }
                        }
                        // A value of ten characters or fewer has no version.
                        return "";
                    });

            }

            /// <summary>
            /// Takes up to seven characters from position 3 of the trimmed value; for "ABC1234567"
            /// that gives "1234567".
            /// </summary>
            public static IHL7Recode RegisterNumber()
            {
                return DelegatedHL7Recode.Create("",
                    (parameters, message, setID, value) =>
                    {
                        // Positions 0 to 2 are dropped and characters past the tenth are ignored,
                        // so "ABC1234567XY" gives "1234567".
                        return value.Trim().SubString(3, 7);
                    });
            }

            /// <summary>
            /// Takes up to five characters from position 5; for "ABCDE12345" that gives "12345".
            /// </summary>
            public static IHL7Recode RegisterNumber_CCRS()
            {
                return DelegatedHL7Recode.Create("",
                    (parameters, message, setID, value) =>
                    {
                        // Positions 0 to 4 are dropped and anything past the tenth character is
                        // ignored.
                        return value.Trim().SubString(5, 5);
                    });
            }

            /// <summary>
            /// Maps payer names to two-digit responsibility codes, ignoring case. Unlisted values
            /// pass through unchanged, not upper-cased.
            /// </summary>
            public static IHL7Recode RESP_DAD_NACRS()
            {
                return DelegatedHL7Recode.Create("",
                    (parameters, message, setID, value) =>
                    {
                        // The switch compares an upper-cased copy, so "ohip" gives "01" while an
                        // unmatched "Other" is returned as "Other".
                        switch (value.ToUpper())
                        {
                            case "OHIP":
                                value = "01";
                                break;
                            // The match is on the whole value, so "W" alone gives "02" and "WX" is
                            // returned unchanged.
                            case "W":
                                value = "02";
                                break;
                            case "OOP":
                                value = "03";
                                break;
                            // Labels listed together share one code, so "IFH" and "Federal Gov"
                            // both give "06".
                            case "IFH":
                            case "FEDERAL GOV":
                                value = "06";
                                break;
                            case "SP-CANADIAN":
                            case "CA COMM":
                            case "SELF-PAY MEN":
                                value = "07";
                                break;
                            // Codes 07 and 08 each gather three labels. "SP-OOC" gives "08" while
                            // "SP-CANADIAN" gives "07".
                            case "SP-OOC":
                            case "INTERNATIONAL":
                            case "UNIVERSITY":
                                value = "08";
                                break;
                        }
                        return value;
                    });
            }

            /// <summary>
            /// Maps discharge descriptions to CCRS codes. Both spellings of "another facility" map
            /// to "01". Unmatched values are returned as received.
            /// </summary>
            public static IHL7Recode DispositionCode_CCRS_R3a()
            {
                return DelegatedHL7Recode.Create("",
                    (parameters, message, setID, value) =>
                    {
                        // Only the upper-cased copy is compared. The value keeps its case when no
                        // label matches.
                        switch (value.ToUpper())
                        {
                            case "EDSURGAMB":
                                value = "00";
                                break;
                            case "ANOTER FAC":
                            case "ANOTHER FAC":
                                value = "01";
                                break;
                            // "HOME CARE" gives "08", while plain "HOME" and "HOME W/O SUP" share
                            // "10".
                            case "HOME CARE":
                                value = "08";
                                break;
                            case "HOME":
                            case "HOME W/O SUP":
                                value = "10";
                                break;
                            case "EXPIRED":
                                value = "11";
                                break;
                        }
                        return value;
                    });
            }

            /// <summary>
            /// DAD disposition mapping. "EXPIRED" and "DOA" both map to "72". Unmatched values pass
            /// through unchanged.
            /// </summary>
            public static IHL7Recode DispositionCode_DAD()
            {
                return DelegatedHL7Recode.Create("",
                    (parameters, message, setID, value) =>
                    {
                        // Plain "HOME" has no label here, so it passes through unchanged. The CCRS
                        // mapping gives it "10" and the NACRS mapping "17".
                        switch (value.ToUpper())
                        {
                            case "HOME CARE":
                            case "HOME W/O SUP":
                                value = "04";
                                break;
                            case "ADMIT FLOOR":
                            case "ADMIT OTHER":
                                value = "10";
                                break;
                            // Unrelated labels can share a code here: "EDSURGAMB" and "ANOTHER
                            // FAC" both give "20".
                            case "EDSURGAMB":
                            case "ANOTHER FAC":
                                value = "20";
                                break;
                            case "OTHER FACILI":
                                value = "30";
                                break;
                            case "AMA":
                                value = "62";
                                break;
                            case "JAIL":
                                value = "90";
                                break;
                            // Matching is exact, so "OTHER" gives "40" while "OTHER FACILI" has
                            // its own label giving "30".
                            case "OTHER":
                                value = "40";
                                break;
                            case "CAD DONOR":
                                value = "08";
                                break;
                            case "EXPIRED":
                                value = "72";
                                break;
                            case "LEAVE EXP":
                                value = "66";
                                break;
                            case "LEAVE SUI":
                                value = "67";
                                break;
                            case "MAID":
                                value = "73";
                                break;
                            case "DOA":
                                value = "72";
                                break;
                            case "SUICIDE FAC":
                                value = "74";
                                break;
                            // "STILL BORN" needs the space. "STILLBORN" is returned as received.
                            case "STILL BORN":
                                value = "09";
                                break;
                        }
                        return value;
                    });
            }

            /// <summary>
            /// NACRS disposition mapping. Unlike the DAD mapping, "DOA" maps to "71", and both "ED
            /// LEFT TR" and "AMA" map to "62".
            /// </summary>
            public static IHL7Recode DispositionCode_NACRS()
            {
                return DelegatedHL7Recode.Create("",
                    (parameters, message, setID, value) =>
                    {
                        // Because the value is upper-cased before the switch, unmatched values are
                        // returned upper-cased.
                        value = value.ToUpper();
                        switch (value)
                        {
                            case "HOME W/O SUP":
                            case "HOME CARE":
                                value = "16";
                                break;
                            case "HOME":
                                value = "17";
                                break;
                            // The admit labels, which share "10" in the DAD mapping, map
                            // separately here: "ADMIT FLOOR" to "07" and "ADMIT OTHER" to "06".
                            case "ADMIT FLOOR":
                                value = "07";
                                break;
                            case "ADMIT OTHER":
                                value = "06";
                                break;
                            case "ANOTHER FAC":
                                value = "08";
                                break;
                            case "ANOTHER NFAC":
                                value = "09";
                                break;
                            // The four "ED LEFT" labels differ only in their last letters and each
                            // has its own code. "ED LEFT X" matches none and is returned as "ED
                            // LEFT X".
                            case "ED LEFT R":
                                value = "61";
                                break;
                            case "ED LEFT RT":
                                value = "63";
                                break;
                            case "ED LEFT TA":
                                value = "64";
                                break;
                            case "ED LEFT TR":
                                value = "62";
                                break;
                            case "EDSURGAMB":
                                value = "12";
                                break;
                            case "OTHER FACILI":
                                value = "30";
                                break;
                            case "AMA":
                                value = "62";
                                break;
                            case "JAIL":
                                value = "90";
                                break;
                            case "OTHER":
                                value = "40";
                                break;
                            // "EXPIRED" gives "72" and "MAID" gives "73", the same as in the DAD
                            // mapping.
                            case "EXPIRED":
                                value = "72";
                                break;
                            case "MAID":
                                value = "73";
                                break;
                            case "DOA":
                                value = "71";
                                break;
                            case "SUICIDE FAC":
                                value = "74";
                                break;
                        }
                        return value;
                    });
            }

            /// <summary>
            /// Entry codes "U" and "L" both collapse to "D". The result is always upper-cased.
            /// </summary>
            public static IHL7Recode EntryCode()
            {
                return DelegatedHL7Recode.Create("",
                    (parameters, message, setID, value) =>
                    {
                        // Upper-casing first lets "u" and "l" match too, and an unmatched "x"
                        // comes back as "X".
                        value = value.ToUpper();
                        // Only the single letters "U" and "L" are collapsed. Longer values
                        // containing them pass through upper-cased.
                        if (value == "U" || value == "L")
                        {
                            value = "D";
                        }
                        return value;
                    });
            }

            /// <summary>
            /// Builds the key only for A01 events: the incoming value, then eight characters of
            /// PV1-44, then the register number from PV1-18. For "X", "20240101" and "ABC123" that
            /// gives "X202401010000123".
            /// </summary>
            public static IHL7Recode GenerateAA1()
            {
                return DelegatedHL7Recode.Create("",
                    (parameters, message, setID, value) =>
                    {
                        // EVN-1 is compared exactly and case-sensitively. Any other event type, or
                        // "a01", gives an empty key whatever the value.
                        HPath eventTypePath = new HPath("EVN", 1, 1, 1, 1, 1);
                        if (message.GetValue(eventTypePath) != "A01")
                        {
                            return "";
                        }

                        // PV1-44 and PV1-18 are read from set 1, first repetition, component 1,
                        // whatever setID is passed in.
                        HPath admitDatePath = new HPath("PV1", 1, 44, 1, 1, 1);
                        // Left(8) keeps the date part of a timestamp, so "202401011530" gives
                        // "20240101".
                        string admitDate = message.GetValue(admitDatePath).Left(8);

                        HPath encounterNumberPath = new HPath("PV1", 1, 18, 1, 1, 1);
                        // The register number is taken from position 3 for up to seven characters
                        // and left-padded with zeros to seven.
                        string registerNumber = message.GetValue(encounterNumberPath).SubString(3, 7).PadLeft(7, '0');

                        // The three parts are joined with no separator, so their widths fix the
                        // layout: the value, up to eight date characters, then seven register
                        // characters.
                        return value + admitDate + registerNumber;
                    });
            }
        }
    }
}
