/*
 * Builds a control header line: Execute passes its arguments to Execute2018, which concatenates a
 * fixed prefix, today's date, the institution number, the batch year, one period character and the
 * padded batch count.
 */
using System;
using System.Text;
using LORLANIX.Common;


namespace LORLANIX.FileCreate
{

    static class cControlHeaderCIHI_CCRS
    {
        public static string Execute(string institutionNumber, string batchYear, string batchPeriod, string batchCount)
        {
            if (batchYear == "2018")
            {
                return Execute2018(institutionNumber, batchYear, batchPeriod, batchCount);
            }
            else
            {
                return Execute2018(institutionNumber, batchYear, batchPeriod, batchCount);
            }
        }

        private static string Execute2018(string institutionNumber, string batchYear, string batchPeriod, string batchCount)
        {

            //The Control Header must be “CRMDS_2_0-5.1   M0044”
            StringBuilder sb = new StringBuilder();
            sb.Append("CR");
            sb.Append("MDS_2_0-5.1   ");
            sb.Append("M0044");

            // Invariant culture keeps the date as eight digits, year then month then day, whatever
            // the machine locale.
            sb.Append(System.DateTime.Now.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture));
            sb.Append(institutionNumber);
            sb.Append(batchYear);
            sb.Append(cCommonMethods.Right(batchPeriod, 1));
            // PadRight only pads: "42" becomes "42" plus four spaces, but a count longer than six
            // characters is written in full.
            sb.Append(batchCount.PadRight(6, ' '));
            return sb.ToString();
        }

    }
}
