/*
 * Builds code basket text from the SDS diagnosis field FK21104 and intervention field FK21309.
 * Execute concatenates the ICD section and then the CCI section, each built by walking one field's
 * occurrences and reading values through GetDataOcc. cImportFolioSDS writes codes back into these
 * same fields. The markers match what cParseFolio reads, and the EMPTY placeholders are read back
 * there as blank values.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    internal static class cBuildFolioSDS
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
            // Each non-blank occurrence gives one CODE= line. The [ICD] header is emitted only
            // when occurrence 1 is filled.
            foreach (IFieldElement _occurrence in module.Fields["FK21104"].FieldElements)
            {
                _value = GetDataOcc(module, "FK21104", _occurrence.OccurrenceNumber);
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
            foreach (IFieldElement _occurrence in module.Fields["FK21309"].FieldElements)
            {
                _value = GetDataOcc(module, "FK21309", _occurrence.OccurrenceNumber);
                // Occurrence 1 must have a code to be written, while later occurrences are written
                // even when blank. With codes at 1 and 3, occurrence 2 appears as CODE=EMPTY,
                // keeping occurrence 3 in third place.
                if (_occurrence.OccurrenceNumber > 1 || _value.Trim().Length > 0)
                {
                    if (_occurrence.OccurrenceNumber == 1) { _ = _fileContents.AppendLine("[CCI]"); }

                    // Each included occurrence yields four lines in the order CODE, SI, LO, EX,
                    // with EMPTY standing in for blank values.
                    if (_occurrence[eFieldValueKey.System].Length > 0)
                    {
                        _ = _fileContents.AppendLine($"CODE={_occurrence[eFieldValueKey.System]}");
                    }
                    else
                    {
                        _ = _fileContents.AppendLine("CODE=EMPTY");
                    }

                    // FK21311 to FK21313 are the attribute fields that cImportFolioSDS fills from
                    // SI, LO and EX.
                    _value = GetDataOcc(module, "FK21311", _occurrence.OccurrenceNumber);
                    if (_value.Trim().Length > 0)
                    {
                        _ = _fileContents.AppendLine($"SI={_value}");
                    }
                    else
                    {
                        _ = _fileContents.AppendLine("SI=EMPTY");
                    }

                    _value = GetDataOcc(module, "FK21312", _occurrence.OccurrenceNumber);
                    if (_value.Trim().Length > 0)
                    {
                        _ = _fileContents.AppendLine($"LO={_value}");
                    }
                    else
                    {
                        _ = _fileContents.AppendLine("LO=EMPTY");
                    }

                    _value = GetDataOcc(module, "FK21313", _occurrence.OccurrenceNumber);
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
        /// Returns the System value of the element at the given occurrence number.
        /// </summary>
        private static string GetDataOcc(IModule module, string fieldKey, int occurrence) => module.Fields[fieldKey].FieldElements[occurrence][eFieldValueKey.System];

    }


}
