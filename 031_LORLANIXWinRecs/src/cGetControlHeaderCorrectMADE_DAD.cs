using LORLANIX.Common;
using System;
using System.Linq;
using System.Text;

namespace LORLANIX.WinRecs
{
    static class cGetControlHeaderCorrectMADE_DAD
    {
        public static string Execute(string institutionNumber, string batchYear, string batchCount)
        {
            if (cCommonMethods.ParseInteger(batchYear) < 2022)
            {
                return "";
            }
            else
            {
                return Execute2022(institutionNumber, batchYear, batchCount);
            }
        }

        private static string Execute2022(string institutionNumber, string batchYear, string batchCount)
        {              
            StringBuilder sb = new StringBuilder();
            sb.Append(institutionNumber); //F Facility ID
            sb.Append(batchYear);
            sb.Append("00"); //Q The software release this file was prepared with
            sb.Append("00"); //R Software corrections release
            sb.Append("000"); // O Testing version number
            sb.Append("L"); //S the locale  
            // PadLeft never truncates: count "7" becomes "007", but "1234" stays four characters
            // and pushes the later fields right.
            sb.Append(batchCount.PadLeft(3, '0')); //T Sequence Number of submission file for batch
            sb.Append("C"); //U file status
            // InvariantCulture keeps the date digits independent of the machine's culture
            // settings.
            sb.Append(DateTime.Now.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture)); //Z the date the file was created

            sb.Append("3"); // submitter type 3 = corporate 2 = general hospital 1 = teaching hospital
            // Zero-padded on the right to 7 characters, so "123" becomes "1230000". Longer values
            // are not cut.
            sb.Append(cCommonMethods.FormatNumericStrip(cVersion.GetInstance().DisplayVersion).PadRight(7,'0'));// software version
            sb.Append("01"); // of records is always 1 for the control header                                         

            // With a 4-digit year the line is 999 characters plus the institution number length.
            sb.Append(new string(' ', 965));

            return sb.ToString();
        }
    }
}
