/*
 * Builds the submit file name for fiscal year 2013 and later and returns an empty name for earlier
 * years.
 */
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.Utility;

namespace LORLANIX.FileCreate
{
    internal static class cFileNameSubmitCIHI_SDS
    {
        public static string Execute(string fiscalBatchYear, IFileSettings fileSettings)
        {
            // A year that does not parse is likely to fall below 2013 as well and so gives an
            // empty name.
            if (cCommonMethods.ParseInteger(fiscalBatchYear) < 2013)
                return "";

            return Execute2013(fileSettings);
        }

        private static string Execute2013(IFileSettings fileSettings)
        {
            StringBuilder sb = new StringBuilder();

            // Settings are appended as stored, with no padding. Example: year "2023", period "05",
            // institution "123" and sequence "001" give "DAD202305123001.txt".
            sb.Append("DAD");
            sb.Append(fileSettings[eFileSetting.BatchYear]);
            sb.Append(fileSettings[eFileSetting.BatchPeriod]);
            sb.Append(fileSettings[eFileSetting.InstitutionDisplay]);
            sb.Append(fileSettings[eFileSetting.SequenceNumber]);
            sb.Append(".txt");

            return sb.ToString();
        }
    }
}
