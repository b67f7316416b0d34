/*
 * Builds the file name for an OCAN submission batch. Batch years below 2018 get an empty name, and
 * every later year uses the same pattern.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.Utility;

namespace LORLANIX.FileCreate
{
    internal static class cFileNameOCAN
    {
        public static string Execute(string fiscalBatchYear, IFileSettings fileSettings)
        {
            if (cCommonMethods.ParseInteger(fiscalBatchYear) < 2018)
            {
                return "";
            }

            if (fiscalBatchYear == "2020")
            {
                return Execute2020(fileSettings);
            }

            return Execute2020(fileSettings);
        }

        private static string Execute2020(IFileSettings fileSettings)
        {
            var fileName = new System.Text.StringBuilder();

            fileName.Append("OCAN");
            // The name is "OCAN", then the local time to the minute as yyyyMMddHHmm, the
            // institution display value, "IA", the sequence number and ".xml".
            fileName.Append(System.DateTime.Now.ToString("yyyyMMddHHmm"));
            fileName.Append(fileSettings[eFileSetting.InstitutionDisplay]);
            fileName.Append("IA");
            fileName.Append(fileSettings[eFileSetting.SequenceNumber]);
            fileName.Append(".xml");

            return fileName.ToString();
        }
    }
}
