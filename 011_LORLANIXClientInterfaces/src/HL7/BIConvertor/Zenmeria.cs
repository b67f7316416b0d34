/*
 * Translates an uppercased three-letter language code into a three-digit code. Each of 74
 * individual codes gets its own number from 001 to 074, in the order the cases are listed; a group
 * of further codes shares 075, and two codes share 076. Matching is exact after ToUpper, so case
 * doesn't matter but surrounding spaces do. Input that matches no case comes back uppercased and
 * otherwise unchanged, so the result isn't guaranteed to be three digits.
 */
using System;

namespace LORLANIX.HL7.BIConvertor
{
    public static partial class Recodes
    {
        /// <summary>
        /// RecodeOntarioZenmeriaCommon
        /// </summary>
        public static partial class Zenmeria
        {
            #region local functions
            /// <summary>
            /// Private helper of Zenmeria. The argument must not be null, since ToUpper is called
            /// on it before any check.
            /// </summary>
            private static string GetLanguageCode(string language)
            {
                // Uppercasing first makes "eng", "Eng" and "ENG" reach the same case. The
                // uppercased text also serves as the fallback result.
                string sLanguageCode = language.ToUpper();

                // A string switch compares with ordinal equality, so only exact character matches
                // select a case.
                switch (sLanguageCode)
                {
                    // Example: "eng" becomes "ENG", matches here and returns "001". " ENG" with a
                    // leading space matches nothing and is returned as " ENG".
                    case "ENG":
                        sLanguageCode = "001";
                        break;

                    // FRE gives 002. Each single-label case assigns a literal and breaks, so no
                    // case falls through into another.
                    case "FRE":
                        sLanguageCode = "002";
                        break;

                    case "ALB":
                        sLanguageCode = "003";
                        break;

                    case "ALG":
                        sLanguageCode = "004";
                        break;

                    case "AMH":
                        sLanguageCode = "005";
                        break;

                    case "ARA":
                        sLanguageCode = "006";
                        break;

                    case "ARM":
                        sLanguageCode = "007";
                        break;

                    case "BEN":
                        sLanguageCode = "008";
                        break;

                    case "BOS":
                        sLanguageCode = "009";
                        break;

                    case "BUL":
                        sLanguageCode = "010";
                        break;

                    // Numbers follow the listing order rather than the alphabetical order of the
                    // codes: KHM sits between BUL and CAN and gets 011.
                    case "KHM":
                        sLanguageCode = "011";
                        break;

                    case "CAN":
                        sLanguageCode = "012";
                        break;

                    case "CRF":
                        sLanguageCode = "013";
                        break;

                    case "CRE":
                        sLanguageCode = "014";
                        break;

                    case "CRO":
                        sLanguageCode = "015";
                        break;

                    case "CZE":
                        sLanguageCode = "016";
                        break;

                    case "DAN":
                        sLanguageCode = "017";
                        break;

                    case "DUT":
                        sLanguageCode = "018";
                        break;

                    case "EST":
                        sLanguageCode = "019";
                        break;

                    case "FAR":
                        sLanguageCode = "020";
                        break;

                    case "FIN":
                        sLanguageCode = "021";
                        break;

                    case "FUK":
                        sLanguageCode = "022";
                        break;

                    case "GER":
                        sLanguageCode = "023";
                        break;

                    case "GRE":
                        sLanguageCode = "024";
                        break;

                    case "GUJ":
                        sLanguageCode = "025";
                        break;

                    case "HAK":
                        sLanguageCode = "026";
                        break;

                    case "HEB":
                        sLanguageCode = "027";
                        break;

                    case "HIN":
                        sLanguageCode = "028";
                        break;

                    case "HUN":
                        sLanguageCode = "029";
                        break;

                    case "ILO":
                        sLanguageCode = "030";
                        break;

                    case "INU":
                        sLanguageCode = "031";
                        break;

                    case "ITA":
                        sLanguageCode = "032";
                        break;

                    case "JPN":
                        sLanguageCode = "033";
                        break;

                    case "KOR":
                        sLanguageCode = "034";
                        break;

                    case "KUR":
                        sLanguageCode = "035";
                        break;

                    case "LAO":
                        sLanguageCode = "036";
                        break;

                    case "LAT":
                        sLanguageCode = "037";
                        break;

                    case "LIT":
                        sLanguageCode = "038";
                        break;

                    case "MAC":
                        sLanguageCode = "039";
                        break;

                    // Likewise, MAY (040) is listed before MAL (041). Each output is a literal, so
                    // adding or moving a case changes no other number.
                    case "MAY":
                        sLanguageCode = "040";
                        break;

                    case "MAL":
                        sLanguageCode = "041";
                        break;

                    case "MAO":
                        sLanguageCode = "042";
                        break;

                    case "MAN":
                        sLanguageCode = "043";
                        break;

                    case "MAR":
                        sLanguageCode = "044";
                        break;

                    case "MOH":
                        sLanguageCode = "045";
                        break;

                    case "NEP":
                        sLanguageCode = "046";
                        break;

                    case "OJI":
                        sLanguageCode = "047";
                        break;

                    // OJI and OJS differ in one letter and map to 047 and 048 separately, unlike
                    // CHI and CHP further down, which share 075.
                    case "OJS":
                        sLanguageCode = "048";
                        break;

                    case "PAS":
                        sLanguageCode = "049";
                        break;

                    case "POL":
                        sLanguageCode = "050";
                        break;

                    case "POR":
                        sLanguageCode = "051";
                        break;

                    case "PUN":
                        sLanguageCode = "052";
                        break;

                    case "ROM":
                        sLanguageCode = "053";
                        break;

                    case "RUS":
                        sLanguageCode = "054";
                        break;

                    case "SER":
                        sLanguageCode = "055";
                        break;

                    case "SES":
                        sLanguageCode = "056";
                        break;

                    case "SIG":
                        sLanguageCode = "057";
                        break;

                    case "SND":
                        sLanguageCode = "058";
                        break;

                    case "SIN":
                        sLanguageCode = "059";
                        break;

                    // SLK (060) and SLO (061) are separate entries; SLA isn't among them and falls
                    // into the shared 075 group.
                    case "SLK":
                        sLanguageCode = "060";
                        break;

                    case "SLO":
                        sLanguageCode = "061";
                        break;

                    case "SOM":
                        sLanguageCode = "062";
                        break;

                    case "SPA":
                        sLanguageCode = "063";
                        break;

                    case "SWA":
                        sLanguageCode = "064";
                        break;

                    case "TAG":
                        sLanguageCode = "065";
                        break;

                    case "TAM":
                        sLanguageCode = "066";
                        break;

                    case "TEL":
                        sLanguageCode = "067";
                        break;

                    case "TIR":
                        sLanguageCode = "068";
                        break;

                    case "TUR":
                        sLanguageCode = "069";
                        break;

                    case "TWI":
                        sLanguageCode = "070";
                        break;

                    case "UKR":
                        sLanguageCode = "071";
                        break;

                    case "URD":
                        sLanguageCode = "072";
                        break;

                    case "VIE":
                        sLanguageCode = "073";
                        break;

                    // YID closes the individually numbered run at 074. The numbers 001 to 074 are
                    // each used once, with no gaps.
                    case "YID":
                        sLanguageCode = "074";
                        break;

                    // These 26 stacked labels share one body, so every one of them returns the
                    // same code.
                    case "AFR":
                    case "ATL":
                    case "BLK":
                    case "BUR":
                    case "CHI":
                    case "CHP":
                    case "DAK":
                    case "DOG":
                    case "INI":
                    case "IND":
                    case "KIN":
                    case "LEB":
                    case "MAM":
                    case "MIC":
                    case "NAN":
                    case "MON":
                    case "ORM":
                    case "OTH":
                    case "PER":
                    case "SEM":
                    // LSQ is out of alphabetical order within the group, which has no effect
                    // because all labels share one result.
                    case "LSQ":
                    case "SIO":
                    case "SLA":
                    case "SOU":
                    case "SWE":
                    case "THA":
                        sLanguageCode = "075";    // all unmapped values are to be set to 075
                        break;

                    // LNK and UNK both give 076, the highest number this method produces.
                    case "LNK":
                    case "UNK":
                        sLanguageCode = "076";    // unknown languages are to be set to 076
                        break;

                    // Any other input leaves sLanguageCode as the uppercased input, e.g. "xyz"
                    // returns "XYZ".
                    default:
                        break;
                }

                // Callers get either a three-digit code from 001 to 076 or the uppercased input,
                // so a caller that needs a numeric code has to check the result.
                return sLanguageCode;
            }
            #endregion // local functions
        }
    }
}
