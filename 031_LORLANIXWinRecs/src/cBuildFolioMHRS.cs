/*
 * Builds code basket text that holds only an ICD section: one CODE= line for each non-blank
 * occurrence of FK301494, in the format cParseFolio reads back.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    internal static class cBuildFolioMHRS
    {

        public static string Execute(IModule module)
        {

            System.Text.StringBuilder _fileContents = new();
            _ = _fileContents.Append(GetCodesICD(module));

            return _fileContents.ToString();
        }

        private static string GetCodesICD(IModule module)
        {
            System.Text.StringBuilder _fileContents = new();

            var _value = "";
            // The [ICD] header is written only when occurrence 1 has a value, and blank
            // occurrences write nothing.
            foreach (IFieldElement _occurrence in module.Fields["FK301494"].FieldElements)
            {
                _value = GetDataOcc(module, "FK301494", _occurrence.OccurrenceNumber);
                if (_value.Trim().Length > 0)
                {
                    if (_occurrence.OccurrenceNumber == 1) { _ = _fileContents.AppendLine("[ICD]"); }
                    _ = _fileContents.AppendLine($"CODE={_value}");
                }
            }

            return _fileContents.ToString();
        }

        private static string GetData(IModule module, string fieldKey) => module.Fields[fieldKey].FieldElements[1][eFieldValueKey.System];
        /// <summary>
        /// Reads the System value stored at the given occurrence number of a field.
        /// </summary>
        private static string GetDataOcc(IModule module, string fieldKey, int occurrence) => module.Fields[fieldKey].FieldElements[occurrence][eFieldValueKey.System];

    }


}
