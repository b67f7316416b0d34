/*
 * Builds a batch control header: "1 ", the institution number, batch year, one period character,
 * the batch count padded to six digits and today's date as yyyyMMdd.
 */
using System;
using System.Text;
using System.Globalization;
using LORLANIX.Common;

namespace LORLANIX.WinRecs
{
    internal  static class cGetControlHeaderCIHI_IAR_MHRS
    {
        public static string Execute(string institutionNumber, string clinicYear, string batchYear, string batchPeriod, string batchCount)
        {
            return Execute2022(institutionNumber, batchYear, batchPeriod, batchCount);

        } //Execute()

        private static string Execute2022(string institutionNumber, string batchYear, string batchPeriod, string batchCount)
        {
          
            var result = new StringBuilder();

            result.Append("1 ");  //Control header code
            result.Append(institutionNumber);
            result.Append(batchYear);
            // A period of "FI" becomes "F"; any other period contributes the one character
            // returned by cCommonMethods.Right.
            if (batchPeriod == "FI")
                result.Append("F");  //File Interchange
            else
                result.Append(cCommonMethods.Right(batchPeriod, 1));

            // Shorter counts are zero-filled, e.g. "57" becomes "000057"; longer counts are kept
            // whole.
            result.Append(batchCount.PadLeft(6, '0'));
            result.Append(DateTime.Now.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
  
            return result.ToString();
        } //Execute2022()

    } //cGetControlHeaderCIHI_IAR_MHRS
}
