using LORLANIX.Common;
using System.Text;

namespace LORLANIX.FileCreate
{
    /// <summary>
    /// This class creates the record that contains control information that is in
    /// the header for the delete file of the Same Day Surgery (SDS) file.
    /// </summary>
    internal static class cControlHeaderDeleteCIHI_SDS
    {
        /// <summary>
        /// Creates the record that contains control information that is in
        /// the header for the delete file of the Same Day Surgery (SDS) file,
        /// by calling the apporpriate fiscal version method.
        /// </summary>
        /// <param name="institutionNumber">Institution number - type of data in the generated string.</param> 
        /// <param name="batchYear">Batch year - type of data in the generated string.</param> 
        /// <param name="batchPeriod">Batch period - type of data in the generated string.</param> 
        /// <param name="batchCount">Batch count - type of data in the generated string.</param> 
        public static string Execute(string institutionNumber, string batchYear, string batchPeriod, string batchCount)
        {
            // A batch year that does not parse to 2013 or later yields an empty header.
            if (cCommonMethods.ParseInteger(batchYear) < 2013)
            {
                return "";
            }

            // The switch compares the raw string, so a year like " 2014" passes the numeric check
            // above but gets the 2018 layout.
            switch (batchYear)
            {
                case "2013":
                    return Execute2013(institutionNumber, batchYear, batchPeriod, batchCount);
                case "2014":
                case "2015":
                case "2016":
                case "2017":
                    return Execute2014(institutionNumber, batchYear, batchPeriod, batchCount);
                // Every year from 2018 on, and any other string that parsed to 2013 or later, uses
                // the 2018 layout.
                default: // 2018
                    return Execute2018(institutionNumber, batchYear, batchPeriod, batchCount);
            }
        }

        #region Execute2018 - 2018/19

        /// <summary>
        /// Creates the 2018/19 version of Same Day Surgery (SDS) delete file control header.
        /// </summary>
        /// <param name="institutionNumber">Institution number - type of data in the generated string.</param> 
        /// <param name="batchYear">Batch year - type of data in the generated string.</param> 
        /// <param name="batchPeriod">Batch period - type of data in the generated string.</param> 
        /// <param name="batchCount">Batch count - type of data in the generated string.</param> 
        private static string Execute2018(string institutionNumber, string batchYear, string batchPeriod, string batchCount)
        {
            StringBuilder sb = new StringBuilder();

            sb.Append(institutionNumber);
            sb.Append(batchYear);
            sb.Append("00");
            sb.Append("00");
            sb.Append("000");
            sb.Append("L");
            // PadLeft only widens, so a count of 7 becomes "007" while a count of 1000 stays four
            // characters and pushes every later field right by one.
            sb.Append(batchCount.PadLeft(3, '0'));
            // "D" marks a delete file; the correction header builds the same line with "C" here.
            sb.Append("D");
            // The invariant culture keeps the date in Gregorian digits whatever the machine's
            // regional settings are.
            sb.Append(System.DateTime.Now.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture));
            // The padding fixes the header to the 2018 record width; with a four-character
            // institution value the line is 21027 characters.
            sb.Append(new string(' ', 20999));

            return sb.ToString();
        }

        #endregion Execute2018

        #region Execute2014 - 2014/15+

        /// <summary>
        /// Creates the 2014/15+ version of Same Day Surgery (SDS) delete file control header.
        /// </summary>
        /// <param name="institutionNumber">Institution number - type of data in the generated string.</param> 
        /// <param name="batchYear">Batch year - type of data in the generated string.</param> 
        /// <param name="batchPeriod">Batch period - type of data in the generated string.</param> 
        /// <param name="batchCount">Batch count - type of data in the generated string.</param> 
        private static string Execute2014(string institutionNumber, string batchYear, string batchPeriod, string batchCount)
        {
            StringBuilder sb = new StringBuilder();

            sb.Append(institutionNumber);
            sb.Append(batchYear);
            sb.Append("00");
            sb.Append("00");
            sb.Append("000");
            sb.Append("L");
            sb.Append(batchCount.PadLeft(3, '0'));
            sb.Append("D");
            sb.Append(System.DateTime.Now.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture));
            // The 2014 to 2017 layouts differ from 2018 only in this padding width.
            sb.Append(new string(' ', 3425));

            return sb.ToString();
        }

        #endregion Execute2014

        #region Execute2013 - 2013/14

        /// <summary>
        /// Creates the 2013/14 version of Same Day Surgery (SDS) delete file control header.
        /// </summary>
        /// <param name="institutionNumber">Institution number - type of data in the generated string.</param> 
        /// <param name="batchYear">Batch year - type of data in the generated string.</param> 
        /// <param name="batchPeriod">Batch period - type of data in the generated string.</param> 
        /// <param name="batchCount">Batch count - type of data in the generated string.</param> 
        private static string Execute2013(string institutionNumber, string batchYear, string batchPeriod, string batchCount)
        {
            StringBuilder sb = new StringBuilder();

            sb.Append(institutionNumber);
            sb.Append(batchYear);
            sb.Append("00");
            sb.Append("00");
            sb.Append("000");
            sb.Append("L");
            sb.Append(batchCount.PadLeft(3, '0'));
            sb.Append("D");
            sb.Append(System.DateTime.Now.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture));
            // The 2013 layout differs from the later ones only in this padding width.
            sb.Append(new string(' ', 2771));

            return sb.ToString();
        }

        #endregion Execute2013
    }
}
