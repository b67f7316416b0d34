/*
 * Turns the lines of a grouper output file into a c3MCodes list of diagnosis, intervention and
 * other entries. Execute rejects an empty array; otherwise Parse walks the lines once, and
 * ParseLine reduces each line to an eTag3M tag plus its value. Parse holds the values in local
 * pending variables. A COD:T. or COD:CCI. line closes the pending diagnosis and intervention
 * through KeepDiagnosis and KeepIntervention and opens a new code, so attribute lines attach to
 * the most recent code line above them. After the last line the pending pair is flushed once more,
 * and KeepOthers stores the file-wide values as a single entry.
 */
using System;
using System.Linq;

using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

using LORLANIX.DynamicLoad;

using LORLANIX.Utility;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Extract code from the retured information provide by '3M Grouper'
    /// </summary>
    internal static class cParseCodeFinder
    {
        /// <summary>
        /// "Main"
        /// </summary>
        /// <returns>c3MCodes</returns>
        public static c3MCodes Execute(string[] lines)
        {
            // An empty array shows an information message and returns null, so callers must handle
            // a null result; a null array throws on this call.
            if (lines.GetLength(0) == 0)
            {
                cShowMessageWindow.Execute(eMessageType.Information, "3M output file is empty");
                return null;
            }

            return cParseCodeFinder.Parse(lines);
        }

        /// <summary>
        /// Parse the result in readable form ('3M Grouper' DLL output make it hard to read)
        /// </summary>
        /// <param name="lines">All the lines in the 3M result</param>
        /// <returns>Result of the parse data</returns>
        private static c3MCodes Parse(string[] lines)
        {
            // Every pending value starts as an empty string, never null, and ParseLine always
            // assigns its out value, so the Trim calls in the Keep methods cannot meet null. iCode
            // alone starts as Not_Set, which KeepIntervention reads as no intervention being open;
            // an empty iCode instead means a COD:CCI. line was seen with no value.
            string
                tagDiagCode       = "",
                tagDiagPrefix     = "",
                tagDiagType       = "",
                tagDiagCluster    = "",
                tagOpStatus       = "",
                tagOpLocation     = "",
                tagOpExtent       = "",
                iCode             = "Not_Set",
                iPreAdmitFlag     = "",
                iDateIn           = "",
                iTimeIn           = "",
                iDateOut          = "",
                iTimeOut          = "",
                iAnaestTech       = "",
                iOOHIndicator     = "",
                iProvider         = "",
                iAnaestProvider   = "",
                iTissueCode       = "",
                iLoc              = "",
                tagWeight         = "",
                tagGestAge        = "",
                harm              = "",
                harmVersion       = "",
                harmDescription   = "",
                dischargeDisp     = "",
                tagValue          = "";

            c3MCodes codes = new c3MCodes();

            // Lines are handled strictly in file order, because the meaning of an attribute line
            // depends on which code line came before it.
            foreach (string line in lines)
            {
                // The replacements apply to the whole line, value included, and run in this order
                // so that TM.M collapses first: COD:TM.MX becomes COD:T.X, whereas replacing TM.
                // first would leave COD:T.MX. The +T. and *T. forms also become T., so all these
                // variants reach ParseLine as COD:T.
                eTag3M tag3M = cParseCodeFinder.ParseLine(
                    line.Replace("TM.M", "T.").Replace("TM.", "T.").Replace("+T.", "T.").Replace("*T.", "T."), out tagValue);

                // ParseLine returns None for unknown text and for any line holding '-' or '#';
                // those lines fall to the default case and change nothing.
                switch (tag3M)
                {
                    // Save the code ready for upddate
                    // Save previouse environment variable
                    //
                    case eTag3M.COD_T:
                        {
                            // The previous code is stored before the resets below wipe its
                            // attributes; its attributes are whatever lines arrived since the last
                            // code line.
                            cParseCodeFinder.KeepDiagnosis(
                                codes,
                                tagDiagCode, tagDiagPrefix, tagDiagType, tagDiagCluster);

                            cParseCodeFinder.KeepIntervention(
                                codes,
                                iCode, tagOpStatus, tagOpLocation, tagOpExtent, iDateIn, iTimeIn, iDateOut, iTimeOut, iPreAdmitFlag, iAnaestTech, iOOHIndicator, iProvider, iAnaestProvider, iTissueCode, iLoc);

                            // Get the ready for next one
                            //
                            tagDiagCode = tagValue;
                            // The new diagnosis starts with blank attributes, so a PRFX, TY or DXC
                            // line applies only to the COD:T. line above it.
                            tagDiagPrefix = "";
                            tagDiagType = "";
                            tagDiagCluster = "";

                            // Setting iCode back to Not_Set closes any intervention, so
                            // intervention lines after a diagnosis code are dropped at the next
                            // flush: COD:CCI.A, ST:x, COD:T.B, LO:y stores A with status x and
                            // discards y.
                            iCode = "Not_Set";
                            tagOpStatus = "";
                            tagOpLocation = "";
                            tagOpExtent = "";
                            iPreAdmitFlag = "";
                            iDateIn = "";
                            iTimeIn = "";
                            iDateOut = "";
                            iTimeOut = "";
                            iAnaestTech = "";
                            iOOHIndicator = "";
                            iProvider = "";
                            iAnaestProvider = "";
                            iTissueCode = "";
                            iLoc = "";

                            break;
                        }

                    // Diagnosis
                    // Prefix
                    case eTag3M.PRFX:
                        {
                            // A later line with the same tag overwrites an earlier one; only the
                            // last prefix before the next code line is kept.
                            tagDiagPrefix = tagValue;

                            break;
                        }

                    // Principal diagnosis
                    // 1 = principal diagnosis
                    // 2 = as contributing condition
                    // A = to be considered - Check ICD10-CA requisites, use 2;
                    // 9 = to be specified - do not use;
                    case eTag3M.TY:
                        {
                            // The value is stored as read; none of the codes listed above is
                            // checked or translated here.
                            tagDiagType = tagValue;

                            break;
                        }

                    // Diagnosis Cluster
                    case eTag3M.DXC:
                        {
                            tagDiagCluster = tagValue;

                            break;
                        }

                    // Save the code ready for upddate
                    // Save previouse environment variable
                    //
                    case eTag3M.COD_CCI:
                        {
                            // Same flush as for COD:T.; the two cases differ only in which kind of
                            // code is opened afterwards.
                            cParseCodeFinder.KeepDiagnosis(
                                codes,
                                tagDiagCode, tagDiagPrefix, tagDiagType, tagDiagCluster);

                            cParseCodeFinder.KeepIntervention(
                                codes,
                                iCode, tagOpStatus, tagOpLocation, tagOpExtent, iDateIn, iTimeIn, iDateOut, iTimeOut, iPreAdmitFlag, iAnaestTech, iOOHIndicator, iProvider, iAnaestProvider, iTissueCode, iLoc);

                            // Get the ready for next one
                            //
                            tagDiagCode = "";
                            // The diagnosis code is blanked, so diagnosis attribute lines that
                            // follow an intervention code are lost at the next flush, where
                            // KeepDiagnosis skips a blank code.
                            tagDiagPrefix = "";
                            tagDiagType = "";
                            tagDiagCluster = "";

                            // Unlike the Not_Set start value, an empty value here still opens an
                            // intervention; KeepIntervention decides later whether a blank code is
                            // kept.
                            iCode = tagValue;
                            tagOpStatus = "";
                            tagOpLocation = "";
                            tagOpExtent = "";
                            iPreAdmitFlag = "";
                            iDateIn = "";
                            iTimeIn = "";
                            iDateOut = "";
                            iTimeOut = "";
                            iAnaestTech = "";
                            iOOHIndicator = "";
                            iProvider = "";
                            iAnaestProvider = "";
                            iTissueCode = "";
                            iLoc = "";

                            break;
                        }

                    // Intervention
                    // Attribs Status
                    case eTag3M.ST:
                        {
                            tagOpStatus = tagValue;

                            break;
                        }

                    // Intervention
                    // Attribs Location
                    case eTag3M.LO:
                        {
                            // MD: lines arrive here too, because ParseLine maps them to LO, so
                            // whichever of LO: and MD: comes last wins.
                            tagOpLocation = tagValue;

                            break;
                        }

                    // Intervention
                    // Attribs Extent
                    case eTag3M.EX:
                        {
                            tagOpExtent = tagValue;

                            break;
                        }

                    // Pre Admitted flag
                    //
                    case eTag3M.PAFLG:
                        {
                            iPreAdmitFlag = tagValue;

                            break;
                        }

                    // Date of service
                    case eTag3M.DATE:
                        {
                            // Stored as the intervention start date; a DATE: value written with
                            // dashes never reaches here, since ParseLine drops any line containing
                            // '-'.
                            iDateIn = tagValue;

                            break;
                        }

                    // Intervention - Start Time;
                    //
                    case eTag3M.PXSTRTTM:
                        {
                            iTimeIn = tagValue;

                            break;
                        }

                    // Intervention - Stop Date;
                    //
                    case eTag3M.PXSTOPDT:
                        {
                            iDateOut = tagValue;

                            break;
                        }

                    // Intervention - Stop Time;
                    //
                    case eTag3M.PXSTOPTM:
                        {
                            iTimeOut = tagValue;

                            break;
                        }

                    // Anaesthesia tech
                    case eTag3M.ATECH:
                        {
                            iAnaestTech = tagValue;

                            break;
                        }

                    // Out of Hospital indicator;
                    //
                    case eTag3M.OOH:
                        {
                            iOOHIndicator = tagValue;

                            break;
                        }

                    // Intervention - Provider Number
                    case eTag3M.PHYS:
                        {
                            iProvider = tagValue;

                            break;
                        }

                    // Intervention - Anaesthesia Provider Number
                    case eTag3M.ANESPROV:
                        {
                            iAnaestProvider = tagValue;

                            break;
                        }

                    // Intervention - Tissue code - Angiography taglines
                    //
                    case eTag3M.TISSTYP:
                        {
                            iTissueCode = tagValue;

                            break;
                        }

                    // Intervention - location
                    //
                    case eTag3M.EPISLOC:
                        {
                            iLoc = tagValue;

                            break;
                        }

                    // Birth Weight
                    //
                    case eTag3M.WEIGHT:
                        {
                            // Weight, gestational age, HARM and discharge values are never reset
                            // at code lines: they are file-wide, the last one in the file wins,
                            // and they are saved once by KeepOthers after the loop.
                            tagWeight = tagValue;

                            break;
                        }

                    // Gestational Age
                    //
                    case eTag3M.GESTAGE:
                        {
                            tagGestAge = tagValue;

                            break;
                        }

                    // HARM Criteria grouping
                    //
                    case eTag3M.HHRM:
                        {
                            harm = tagValue;

                            break;
                        }

                    // HARM Criteria grouping version
                    //
                    case eTag3M.HHRMGRPVSN:
                        {
                            harmVersion = tagValue;

                            break;
                        }

                    // HARM Criteria Description
                    //
                    case eTag3M.HHRMTXT:
                        {
                            harmDescription = tagValue;

                            break;
                        }

                    // Discharge Disposition
                    //
                    case eTag3M.DSP:
                        {
                            dischargeDisp = tagValue;

                            break;
                        }

                    // Covers eTag3M.None, so ignored lines leave every pending value as it was.
                    default:
                        {
                            break;
                        }
                }
            }

            // Save the code ready for upddate
            // Save previouse environment variable
            //
            cParseCodeFinder.KeepDiagnosis(
                codes,
                tagDiagCode, tagDiagPrefix, tagDiagType, tagDiagCluster);

            // No further code line will close the last diagnosis and intervention, so both are
            // flushed here; without these calls the final code in the file would be lost.
            cParseCodeFinder.KeepIntervention(
                codes,
                iCode, tagOpStatus, tagOpLocation, tagOpExtent, iDateIn, iTimeIn, iDateOut, iTimeOut, iPreAdmitFlag, iAnaestTech, iOOHIndicator, iProvider, iAnaestProvider, iTissueCode, iLoc);

            // Runs once after all lines, so each of its values is the last one seen anywhere in
            // the file.
            cParseCodeFinder.KeepOthers(
                codes, 
                tagWeight, tagGestAge, harm, harmVersion, harmDescription, dischargeDisp);

            // Every code line blanks the other kind's pending code, so at most one of each flush's
            // two Keep calls stores anything. Entries therefore follow the file's order of code
            // lines, with the Others entry, if any, last.
            return codes;
        }

        /// <summary>
        /// Parse Line
        /// </summary>
        /// <param name="line">the current line</param>
        /// <param name="value">the current value</param>
        /// <returns></returns>
        private static eTag3M ParseLine(string line, out string value)
        {
            // Stays None unless the start of the line matches one of the tags below.
            eTag3M current3M = eTag3M.None;
            bool anyMatch = false;
            // current collects the tag text first; after a match it is emptied and collects the
            // value instead.
            string current = "";
            value = "";

            for (int i = 0; i < line.Length; i++)
            {
                // Each character is trimmed on its own, so spaces drop out everywhere, inside the
                // value too: PHYS: 12 34 yields the value 1234.
                string test = line.Substring(i, 1).Trim();

                // Don't collect other lines.
                //
                if (test == "-" || test == "#")
                {
                    // Any '-' or '#' anywhere on the line, even in the value after a tag already
                    // matched, discards the whole line with tag None and an empty value.
                    return eTag3M.None;
                }

                if (test.Length > 0)
                {
                    current += test;
                }

                // Matching stops after the first hit, so a value that happens to spell another tag
                // stays part of the value.
                if (!anyMatch)
                {
                    // current is compared after every added character, so a tag matches only at
                    // the very start of the line's non-space text: XTY:1 builds X, XT, XTY, XTY:
                    // and never equals TY:. Every tag ends in ':' or '.', so a shorter tag cannot
                    // match the front of a longer one; HHRM: is not hit while reading HHRMGRPVSN:.
                    switch (current)
                    {
                        // Diagnostic control
                        //
                        case "COD:T.":
                            {
                                // Emptying current right at the match is what lets the remaining
                                // characters become the value.
                                anyMatch = true;
                                current = "";
                                current3M = eTag3M.COD_T;

                                break;
                            }

                        // Diagnosis
                        // Prefix
                        case "PRFX:":
                            {
                                anyMatch = true;
                                current = "";
                                current3M = eTag3M.PRFX;

                                break;
                            }

                        // Diagnosis
                        // 1 = main
                        // 2 = other
                        // A = abeyance, trauma only
                        // 9 = inapplicable
                        case "TY:":
                            {
                                anyMatch = true;
                                current = "";
                                current3M = eTag3M.TY;

                                break;
                            }

                        // Diagnosis
                        // Cluster Code
                        case "DXC:":
                            {
                                anyMatch = true;
                                current = "";
                                current3M = eTag3M.DXC;

                                break;
                            }

                        // Operative control
                        //
                        case "COD:CCI.":
                            {
                                anyMatch = true;
                                current = "";
                                current3M = eTag3M.COD_CCI;

                                break;
                            }

                        // Attribude status
                        //
                        case "ST:":
                            {
                                anyMatch = true;
                                current = "";
                                current3M = eTag3M.ST;

                                break;
                            }

                        // Attribute location
                        //
                        case "LO:":
                        // MD: is read as a location attribute, the same tag as LO:.
                        case "MD:":
                            {
                                anyMatch = true;
                                current = "";
                                current3M = eTag3M.LO;

                                break;
                            }

                        // Attribute extent
                        //
                        case "EX:":
                            {
                                anyMatch = true;
                                current = "";
                                current3M = eTag3M.EX;

                                break;
                            }

                        // Pre-admitted flag
                        //
                        case "PAFLG:":
                            {
                                anyMatch = true;
                                current = "";
                                current3M = eTag3M.PAFLG;

                                break;
                            }

                        // Current date
                        case "DATE:":
                            {
                                anyMatch = true;
                                current = "";
                                current3M = eTag3M.DATE;

                                break;
                            }

                        // Procdeure - Start Time
                        //
                        case "PXSTRTTM:":
                            {
                                anyMatch = true;
                                current = "";
                                current3M = eTag3M.PXSTRTTM;

                                break;
                            }

                        // Procdeure - Stop Date
                        //
                        case "PXSTOPDT:":
                            {
                                anyMatch = true;
                                current = "";
                                current3M = eTag3M.PXSTOPDT;

                                break;
                            }

                        // Procdeure - Stop Time
                        //
                        case "PXSTOPTM:":
                            {
                                anyMatch = true;
                                current = "";
                                current3M = eTag3M.PXSTOPTM;

                                break;
                            }

                        // Anaethesia technique flag
                        //
                        case "ATECH:":
                            {
                                anyMatch = true;
                                current = "";
                                current3M = eTag3M.ATECH;

                                break;
                            }

                        // Out of the hospital indicator
                        //
                        case "OOH:":
                            {
                                anyMatch = true;
                                current = "";
                                current3M = eTag3M.OOH;

                                break;
                            }

                        // Provider
                        case "PHYS:":
                            {
                                anyMatch = true;
                                current = "";
                                current3M = eTag3M.PHYS;

                                break;
                            }

                        // Anaethesia Provider
                        case "ANESPROV:":
                            {
                                anyMatch = true;
                                current = "";
                                current3M = eTag3M.ANESPROV;

                                break;
                            }

                        // Tissue Code
                        case "TISSTYP:":
                            {
                                anyMatch = true;
                                current = "";
                                current3M = eTag3M.TISSTYP;

                                break;
                            }

                        // EPISLOC - location
                        //
                        case "EPISLOC:":
                            {
                                anyMatch = true;
                                current = "";
                                current3M = eTag3M.EPISLOC;

                                break;
                            }

                        // Birth Weight
                        //
                        case "WGT:":
                            {
                                anyMatch = true;
                                current = "";
                                current3M = eTag3M.WEIGHT;

                                break;
                            }

                        // Gestational Age
                        //
                        case "GAGEDL:":
                            {
                                anyMatch = true;
                                current = "";
                                current3M = eTag3M.GESTAGE;

                                break;
                            }

                        // HARM Criteria grouping
                        //
                        case "HHRM:":
                            {
                                anyMatch = true;
                                current = "";
                                current3M = eTag3M.HHRM;

                                break;
                            }

                        // HARM Criteria grouping version
                        //
                        case "HHRMGRPVSN:":
                            {
                                anyMatch = true;
                                current = "";
                                current3M = eTag3M.HHRMGRPVSN;

                                break;
                            }

                        // HARM Criteria Description
                        //
                        case "HHRMTXT:":
                            {
                                anyMatch = true;
                                current = "";
                                current3M = eTag3M.HHRMTXT;

                                break;
                            }

                        // Discharg disposition
                        //
                        case "DSP:":
                            {
                                anyMatch = true;
                                current = "";
                                current3M = eTag3M.DSP;

                                break;
                            }


                        // Until a tag matches, current keeps growing character by character.
                        default:
                            {
                                break;
                            }
                    }
                }
            }

            // When no tag matched, this is the whole line without spaces, which Parse ignores
            // because the tag is None.
            value = current;

            return current3M;
        }

        /// <summary>
        /// Keep the diagnosis
        /// </summary>
        /// <param name="codes"></param>
        /// <param name="dCode"></param>
        /// <param name="dPrefix"></param>
        /// <param name="dType"></param>
        /// <param name="dCluster"></param>
        private static void KeepDiagnosis(
            c3MCodes codes,
            string dCode, string dPrefix, string dType, string dCluster)
        {
            // Only a non-blank code is kept; attribute lines seen before the first COD:T. line, or
            // after a COD:CCI. line, arrive here with a blank code and are discarded.
            if (dCode.Trim().Length == 0)
            {
                return;
            }

            // The code and its three attributes are stored under the same eTag3M keys that
            // ParseLine produced for them.
            c3MCode code = new c3MCode(e3MCodeType.Diagnosis);

            code[eTag3M.COD_T] = dCode;
            code[eTag3M.PRFX] = dPrefix;
            code[eTag3M.TY] = dType;
            code[eTag3M.DXC] = dCluster;

            codes.Include(code);
        }

        /// <summary>
        /// Keep the intervention
        /// </summary>
        /// <param name="codes"></param>
        /// <param name="iCode"></param>
        /// <param name="iAttStatus"></param>
        /// <param name="iAttLocation"></param>
        /// <param name="iAttExtent"></param>
        /// <param name="iDateIn"></param>
        /// <param name="iTimeIn"></param>
        /// <param name="iDateOut"></param>
        /// <param name="iTimeOut"></param>
        /// <param name="iOOHIndicator"></param>
        /// <param name="iAnaestTech"></param>
        /// <param name="iTissueCode"></param>
        /// <param name="iProvider"></param>
        /// <param name="iAnaestProvider"></param>
        private static void KeepIntervention(
            c3MCodes codes,
            string iCode,
            string iAttStatus,
            string iAttLocation,
            string iAttExtent,
            string iDateIn,
            string iTimeIn,
            string iDateOut,
            string iTimeOut,
            string iPreAdmitFlag,
            string iAnaestTech,
            string iOOHIndicator,
            string iProvider,
            string iAnaestProvider,
            string iTissueCode,
            string iLoc)
        {
            // && binds tighter than ||, so this skips when no intervention is open (Not_Set), or
            // when the code is blank while codes.CountIntervention is 0. A blank code is therefore
            // kept once that count is above 0: COD:CCI. with value A, then COD:CCI. with no value,
            // stores two entries, the second with an empty code, while a blank first one is
            // dropped.
            if (iCode == "Not_Set" || codes.CountIntervention == 0 && iCode.Trim().Length == 0)
            {
                return;
            }

            // All fifteen pending values are stored under their eTag3M keys, blank ones included.
            c3MCode code = new c3MCode(e3MCodeType.Intervention);

            code[eTag3M.COD_CCI] = iCode;
            code[eTag3M.ST] = iAttStatus;
            code[eTag3M.LO] = iAttLocation;
            code[eTag3M.EX] = iAttExtent;
            code[eTag3M.PAFLG] = iPreAdmitFlag;
            code[eTag3M.ATECH] = iAnaestTech;
            code[eTag3M.OOH] = iOOHIndicator;
            code[eTag3M.DATE] = iDateIn;
            code[eTag3M.PXSTRTTM] = iTimeIn;
            code[eTag3M.PXSTOPDT] = iDateOut;
            code[eTag3M.PXSTOPTM] = iTimeOut;
            code[eTag3M.PHYS] = iProvider;
            code[eTag3M.ANESPROV] = iAnaestProvider;
            code[eTag3M.TISSTYP] = iTissueCode;
            code[eTag3M.EPISLOC] = iLoc;

            codes.Include(code);
        }

        /// <summary>
        /// Keep the others
        /// </summary>
        /// <param name="codes"></param>
        /// <param name="weight"></param>
        /// <param name="gestAge"></param>
        /// <param name="harm"></param>
        /// <param name="harmVersion"></param>
        /// <param name="harmDescription"></param>
        /// <param name="dischargeDisposition"></param>
        private static void KeepOthers(
            c3MCodes codes, 
            string weight, string gestAge, string harm, string harmVersion, string harmDescription, string dischargeDisposition)
        {
            // The entry is skipped only when all six values are blank; a single non-blank value,
            // such as just a birth weight, stores all six.
            if (
                weight.Trim().Length == 0 &&
                gestAge.Trim().Length == 0 &&
                harm.Trim().Length == 0 &&
                harmDescription.Trim().Length == 0 &&
                harmVersion.Trim().Length == 0 &&
                dischargeDisposition.Trim().Length == 0)
            {
                return;
            }

            c3MCode code = new c3MCode(e3MCodeType.Others);

            code[eTag3M.WEIGHT] = weight;
            code[eTag3M.GESTAGE] = gestAge;
            code[eTag3M.HHRM] = harm;
            code[eTag3M.HHRMGRPVSN] = harmVersion;
            // The HARM description and the discharge disposition pass through cCommonMethods.Left
            // with 50, while the other four values are stored as read.
            code[eTag3M.HHRMTXT] = cCommonMethods.Left(harmDescription, 50);
            code[eTag3M.DSP] = cCommonMethods.Left(dischargeDisposition, 50);

            // At most one Others entry is added, because Parse calls this method once, after the
            // loop.
            codes.Include(code);
        }

    }
}
