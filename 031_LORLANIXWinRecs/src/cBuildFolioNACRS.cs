/*
 * Builds code basket text from the module's diagnosis field FK30704 and intervention field
 * FK30806. The ICD section from GetCodesICD comes first and the CCI section from GetCodesCCI
 * follows. Both read values occurrence by occurrence through GetDataOcc. The output uses the
 * headers and keys cParseFolio recognises, and the EMPTY placeholders it writes come back from
 * cParseFolio as blank strings.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    internal static class cBuildFolioNACRS
    {

        public static string Execute(IModule module)
        {

            System.Text.StringBuilder _fileContents = new();
            _ = _fileContents.Append(GetCodesICD(module));
            _ = _fileContents.Append(GetCodesCCI(module));

            return _fileContents.ToString();
        }

        private static string GetCodesICD(IModule module)
        {
            System.Text.StringBuilder _fileContents = new();

            var _value = "";
            // Only non-blank occurrences become CODE= lines. The [ICD] header depends on
            // occurrence 1 alone, so filled occurrences 1 and 2 give "[ICD]", "CODE=<1>",
            // "CODE=<2>".
            foreach (IFieldElement _occurrence in module.Fields["FK30704"].FieldElements)
            {
                _value = GetDataOcc(module, "FK30704", _occurrence.OccurrenceNumber);
                if (_value.Trim().Length > 0)
                {
                    if (_occurrence.OccurrenceNumber == 1) { _ = _fileContents.AppendLine("[ICD]"); }
                    _ = _fileContents.AppendLine($"CODE={_value}");
                }
            }

            return _fileContents.ToString();
        }
        private static string GetCodesCCI(IModule module)
        {
            System.Text.StringBuilder _fileContents = new();

            var _value = "";
            foreach (IFieldElement _occurrence in module.Fields["FK30806"].FieldElements)
            {
                _value = GetDataOcc(module, "FK30806", _occurrence.OccurrenceNumber);
                // A blank code is skipped only at occurrence 1; from occurrence 2 on, every
                // occurrence is written, so the positions survive the round trip through
                // cParseFolio.
                if (_occurrence.OccurrenceNumber > 1 || _value.Trim().Length > 0)
                {
                    if (_occurrence.OccurrenceNumber == 1) { _ = _fileContents.AppendLine("[CCI]"); }

                    // Every included occurrence writes CODE, SI, LO and EX in that fixed order,
                    // using EMPTY for any blank value. cParseFolio attaches the SI, LO and EX
                    // lines that follow a CODE line to that code.
                    if (_occurrence[eFieldValueKey.System].Length > 0)
                    {
                        _ = _fileContents.AppendLine($"CODE={_occurrence[eFieldValueKey.System]}");
                    }
                    else
                    {
                        _ = _fileContents.AppendLine("CODE=EMPTY");
                    }

                    // FK30808, FK30809 and FK30810 are read at the same occurrence number as the
                    // FK30806 code.
                    _value = GetDataOcc(module, "FK30808", _occurrence.OccurrenceNumber);
                    if (_value.Trim().Length > 0)
                    {
                        _ = _fileContents.AppendLine($"SI={_value}");
                    }
                    else
                    {
                        _ = _fileContents.AppendLine("SI=EMPTY");
                    }

                    _value = GetDataOcc(module, "FK30809", _occurrence.OccurrenceNumber);
                    if (_value.Trim().Length > 0)
                    {
                        _ = _fileContents.AppendLine($"LO={_value}");
                    }
                    else
                    {
                        _ = _fileContents.AppendLine("LO=EMPTY");
                    }

                    _value = GetDataOcc(module, "FK30810", _occurrence.OccurrenceNumber);
                    if (_value.Trim().Length > 0)
                    {
                        _ = _fileContents.AppendLine($"EX={_value}");
                    }
                    else
                    {
                        _ = _fileContents.AppendLine("EX=EMPTY");
                    }
                }
            }

            return _fileContents.ToString();
        }

        private static string GetData(IModule module, string fieldKey) => module.Fields[fieldKey].FieldElements[1][eFieldValueKey.System];
        /// <summary>
        /// Indexes FieldElements by occurrence number and returns that element's System value.
        /// </summary>
        private static string GetDataOcc(IModule module, string fieldKey, int occurrence) => module.Fields[fieldKey].FieldElements[occurrence][eFieldValueKey.System];

    }
}
