/*
 * Builds the submission file name by joining "MHR", batch year, batch period, institution display
 * code and sequence number, then ".txt", with no padding or separators. For example, 2019, 4, 123
 * and 5 give "MHR201941235.txt".
 */
namespace LORLANIX.FileCreate
{
    using System.Text;

    using LORLANIX.ClassInterfaces;

    internal static class cFileNameCIHI_MHRS
    {
        public static string Execute(string fiscalBatchYear, IFileSettings fileSettings)
        {
            // Both branches call Execute2018, so every year gets the same name layout.
            if (fiscalBatchYear == "2018")
            {
                return Execute2018(fileSettings);
            }
            return Execute2018(fileSettings);
        }

        private static string Execute2018(IFileSettings fileSettings)
        {
            StringBuilder value = new();
            value.Append("MHR");
            value.Append(fileSettings[eFileSetting.BatchYear]);
            value.Append(fileSettings[eFileSetting.BatchPeriod]);
            value.Append(fileSettings[eFileSetting.InstitutionDisplay]);
            value.Append(fileSettings[eFileSetting.SequenceNumber]);
            value.Append(".txt");
            return value.ToString();
        }
    }
}
