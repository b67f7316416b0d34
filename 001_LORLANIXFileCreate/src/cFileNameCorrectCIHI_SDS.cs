using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using System.Text;

namespace LORLANIX.FileCreate
{
    /// <summary>
    /// This class takes the Same Day Surgery (SDS) File Layout information and
    /// creates the file name for the file. Although the logic is the same for all
    /// files, the information for the class to process differs.
    /// </summary>
    internal static class cFileNameCorrectCIHI_SDS
    {
        /// <summary>
        /// Creates the file name for the file layout, by calling the appropriate fiscal year method.
        /// </summary>
        /// <param name="fiscalBatchYear">Fiscal batch year - determines which version of the SDS to use.</param>
        /// <param name="fileSettings">File settings - provide the file name element with information including province, batch year and batch period.</param> 
        public static string Execute(string fiscalBatchYear, IFileSettings fileSettings)
        {
            // A year that does not parse to 2013 or later gives an empty file name.
            if (cCommonMethods.ParseInteger(fiscalBatchYear) < 2013)
            {
                return "";
            }

            switch (fiscalBatchYear)
            {
                case "2013":
                    return Execute2013(fileSettings);
                // Every year at or after 2013 uses the same 2013 naming.
                default:
                    return Execute2013(fileSettings);
            }
        }

        #region Execute2013 - 2013/14

        /// <summary>
        /// Creates the 2013/14 version of the Same Day Surgery (SDS) file name.
        /// </summary>
        /// <param name="fileSettings">File settings - settings on how to create the file.</param>
        private static string Execute2013(IFileSettings fileSettings)
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("DAD");
            sb.Append(fileSettings[eFileSetting.BatchYear]);
            sb.Append("00");
            // With the values as given, year 2020, province 6 and sequence 005 give
            // "DAD2020006CA005.txt".
            sb.Append(fileSettings[eFileSetting.InstitutionDisplay]);
            sb.Append("CA");
            sb.Append(fileSettings[eFileSetting.SequenceNumber]);
            sb.Append(".txt");

            return sb.ToString();
        }

        #endregion Execute2013
    }
}
