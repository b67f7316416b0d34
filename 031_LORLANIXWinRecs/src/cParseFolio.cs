/*
 * Turns the lines of a code basket file into diagnosis and intervention codes. ParseLine
 * classifies each line by its leading marker and returns the text after it. Parse keeps one
 * pending diagnosis and one pending intervention with its attributes, and hands them to
 * KeepDiagnosis and KeepIntervention whenever a new CODE= line begins and once more at the end.
 * Whether a CODE= line is a diagnosis or an intervention depends on the last [ICD] or [CCI] header
 * seen.
 */
using System;

namespace LORLANIX.WinRecs
{

    internal static class cParseFolio
    {
        public static cFolioCodes Execute(string[] lines)
        {

            // An empty file yields a message and null, not an empty code list.
            if (lines.GetLength(0) == 0)
            {
                cShowMessageWindow.Execute(ClassInterfaces.eMessageType.Error, "Folio output file is empty");
                return null;
            }

            return Parse(lines);
        }

        private static cFolioCodes Parse(string[] lines)
        {

            var _icd = false;
            var _cci = false;
            var _codeD = "";
            // Not_Set means no intervention is pending, which is distinct from an intervention
            // read from CODE=EMPTY, whose code is an empty string.
            var _codeI = "Not_Set";
            var _attSI = "";
            var _attLocation = "";
            var _attExtent = "";

            var _folioCodes = new cFolioCodes();

            foreach (var _line in lines)
            {
                var _value = "";
                switch (ParseLine(_icd, _cci, _line, out _value))
                {
                    // Lines such as [ACCIDENT] clear both section flags, so CODE= lines after them
                    // are dropped until the next [ICD] or [CCI] header.
                    case eTagFolio.IGNORE:
                        _icd = false;
                        _cci = false;
                        break;
                    case eTagFolio.ICD:
                        _icd = true;
                        _cci = false;
                        break;
                    case eTagFolio.CCI:
                        _icd = false;
                        _cci = true;
                        break;
                    case eTagFolio.ICD_CODE:
                        // A new code first flushes whatever is pending, so the SI, LO and EX lines
                        // that follow belong to the code read just before them.
                        KeepDiagnosis(_folioCodes, _codeD);
                        KeepIntervention(_folioCodes, _codeI, _attSI, _attLocation, _attExtent);
                        _codeD = _value;
                        _codeI = "Not_Set";
                        _attSI = "";
                        _attLocation = "";
                        _attExtent = "";
                        break;
                    case eTagFolio.CCI_CODE:
                        KeepDiagnosis(_folioCodes, _codeD);
                        KeepIntervention(_folioCodes, _codeI, _attSI, _attLocation, _attExtent);
                        _codeD = "";
                        _codeI = _value;
                        _attSI = "";
                        _attLocation = "";
                        _attExtent = "";
                        break;
                    // Attribute lines are recorded in any section but reach the output only with a
                    // pending intervention.
                    case eTagFolio.SI:
                        _attSI = _value;
                        break;
                    case eTagFolio.LO:
                        _attLocation = _value;
                        break;
                    case eTagFolio.EX:
                        _attExtent = _value;
                        break;
                    default:
                        break;
                }
            }

            // Flushes the last pending code, since no later CODE= line exists to flush it.
            KeepDiagnosis(_folioCodes, _codeD);
            KeepIntervention(_folioCodes, _codeI, _attSI, _attLocation, _attExtent);

            return _folioCodes;
        }

        private static eTagFolio ParseLine(bool icd, bool cci, string line, out string value)
        {
            string _data;
            // A line with no known marker keeps the tag None, which Parse ignores along with its
            // value.
            var _eTag = eTagFolio.None;
            var _ignore = false;

            _data = "";
            value = "";
            // Whitespace is dropped as characters are gathered, so inside an [ICD] section " CODE
            // = A12.3 " returns ICD_CODE with the value A12.3.
            for (var _i = 0; _i < line.Length; _i++)
            {
                var _char = line.Substring(_i, 1);

                var _trim = _char.Trim();
                if (_trim.Length > 0) { _data += _char; }

                if (!_ignore)
                {
                    // The markers are compared case-sensitively with all the text gathered since
                    // the start of the line, and only until the first match. A marker therefore
                    // counts only at the line start, and [ICD-ADM] never matches [ICD] because
                    // none of its prefixes equals that marker.
                    switch (_data)
                    {
                        case "[ACCIDENT]" or "CODE_A=" or "CODE_L=" or "[ICD-ADM]":
                            _ignore = true;
                            _data = "";
                            _eTag = eTagFolio.IGNORE;
                            break;
                        case "[ICD]":
                            _ignore = true;
                            _data = "";
                            _eTag = eTagFolio.ICD;
                            break;
                        case "[CCI]":
                            _ignore = true;
                            _data = "";
                            _eTag = eTagFolio.CCI;
                            break;
                        case "CODE=":
                            _ignore = true;
                            _data = "";
                            // A CODE= line outside any section returns IGNORE, which in Parse also
                            // clears both flags.
                            if (icd) { _eTag = eTagFolio.ICD_CODE; }
                            else if (cci) { _eTag = eTagFolio.CCI_CODE; }
                            else { _eTag = eTagFolio.IGNORE; }
                            break;
                        case "SI=":
                            _ignore = true;
                            _data = "";
                            _eTag = eTagFolio.SI;
                            break;
                        case "LO=":
                            _ignore = true;
                            _data = "";
                            _eTag = eTagFolio.LO;
                            break;
                        case "EX=":
                            _ignore = true;
                            _data = "";
                            _eTag = eTagFolio.EX;
                            break;
                        default:
                            break;
                    }
                }
            }

            // EMPTY, the placeholder the builders write for a blank value, is returned as an empty
            // string.
            if (_data == "EMPTY") { _data = ""; }

            value = _data;

            return _eTag;
        }

        private static void KeepDiagnosis(cFolioCodes codes, string dCode)
        {
            // Blank diagnosis codes are dropped. Otherwise commas, periods and hyphens are
            // removed, so A12.3 is stored as A123.
            if (dCode.Trim().Length == 0) { return; }

            var _code = new cFolioCode(eFolioCodeType.Diagnosis)
            {
                [eTagFolio.ICD_CODE] = dCode.Replace(",", "").Replace(".", "").Replace("-", "")
            };
            _ = codes.Include(_code);
        }

        private static void KeepIntervention(cFolioCodes codes, string iCode, string iAttStatus, string iAttLocation, string iAttExtent)
        {
            // Nothing is kept when the code is Not_Set. A blank code is dropped only while
            // CountIntervention is 0, so leading blanks disappear but later blanks keep their
            // place, matching the builders that write every occurrence after the first.
            if (iCode == "Not_Set" || (codes.CountIntervention == 0 && iCode.Trim().Length == 0)) { return; }

            var _code = new cFolioCode(eFolioCodeType.Intervention)
            {
                [eTagFolio.CCI_CODE] = iCode.Replace(",", "").Replace(".", "").Replace("-", ""),
                [eTagFolio.SI] = iAttStatus,
                [eTagFolio.LO] = iAttLocation,
                [eTagFolio.EX] = iAttExtent
            };
            _ = codes.Include(_code);
        }

    }

}
