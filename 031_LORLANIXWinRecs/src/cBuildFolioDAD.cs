/*
 * Builds code basket text from the module's diagnosis and intervention fields. Execute puts the
 * ICD section from GetCodesICD first and the CCI section from GetCodesCCI after it. Each section
 * walks the occurrences of one repeating field and reads each value through GetDataOcc. The
 * headers and the CODE=, SI=, LO= and EX= keys are the markers cParseFolio looks for, and
 * cParseFolio reads the EMPTY placeholders written here back as blank values.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    internal static class cBuildFolioDAD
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
            // Blank occurrences write no line. The [ICD] header is written only when occurrence 1
            // has a value, so with occurrences 1 and 3 filled the section is "[ICD]", "CODE=<1>",
            // "CODE=<3>".
            foreach (IFieldElement _occurrence in module.Fields["FK11104"].FieldElements)
            {
                _value = GetDataOcc(module, "FK11104", _occurrence.OccurrenceNumber);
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
            foreach (IFieldElement _occurrence in module.Fields["FK11309"].FieldElements)
            {
                _value = GetDataOcc(module, "FK11309", _occurrence.OccurrenceNumber);
                // Occurrence 1 is written only when its code is non-blank, but every later
                // occurrence is written even when blank. This keeps the occurrences in their
                // positions, and cParseFolio likewise keeps blank interventions once one has been
                // kept.
                if (_occurrence.OccurrenceNumber > 1 || _value.Trim().Length > 0)
                {
                    if (_occurrence.OccurrenceNumber == 1) { _ = _fileContents.AppendLine("[CCI]"); }

                    // Each occurrence that gets past the gate writes exactly four lines in the
                    // order CODE, SI, LO, EX, with EMPTY in place of a blank value. cParseFolio
                    // attaches the SI, LO and EX lines to the CODE line before them.
                    if (_occurrence[eFieldValueKey.System].Length > 0)
                    {
                        _ = _fileContents.AppendLine($"CODE={_occurrence[eFieldValueKey.System]}");
                    }
                    else
                    {
                        _ = _fileContents.AppendLine("CODE=EMPTY");
                    }

                    _value = GetDataOcc(module, "FK11311", _occurrence.OccurrenceNumber);
                    if (_value.Trim().Length > 0)
                    {
                        _ = _fileContents.AppendLine($"SI={_value}");
                    }
                    else
                    {
                        _ = _fileContents.AppendLine("SI=EMPTY");
                    }

                    _value = GetDataOcc(module, "FK11312", _occurrence.OccurrenceNumber);
                    if (_value.Trim().Length > 0)
                    {
                        _ = _fileContents.AppendLine($"LO={_value}");
                    }
                    else
                    {
                        _ = _fileContents.AppendLine("LO=EMPTY");
                    }

                    _value = GetDataOcc(module, "FK11313", _occurrence.OccurrenceNumber);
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
        /// Indexes FieldElements by the occurrence number taken from the element being visited, so
        /// FK11311 to FK11313 are read at the same occurrence as the code.
        /// </summary>
        private static string GetDataOcc(IModule module, string fieldKey, int occurrence) => module.Fields[fieldKey].FieldElements[occurrence][eFieldValueKey.System];

    }


}
