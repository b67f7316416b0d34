using LORLANIX.Common;
using System;
using System.Linq;
using System.Text;

namespace LORLANIX.WinRecs
{
    static class cGetControlHeaderCorrectCIHI_DAD
    {
        /// <summary>
        /// Batches before 2022 get an empty header, so callers must handle "".
        /// </summary>
        public static string Execute(string institutionNumber ,string batchYear, string batchCount)
        {
            if (cCommonMethods.ParseInteger(batchYear) < 2022)
            {
                return "";
            }
            else
            {
                return Execute2022(institutionNumber , batchYear, batchCount);
            }
        }

        /// <summary>
        /// Only batchCount is padded. The institution number and year go in as given, so their
        /// lengths shift every later column.
        /// </summary>
        private static string Execute2022(string institutionNumber, string batchYear, string batchCount)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(institutionNumber); //F Facility ID
            sb.Append(batchYear);
            sb.Append("00"); //Q The software release this file was prepared with
            sb.Append("00"); //R Software corrections release
            sb.Append("000"); // O Testing version number
            sb.Append("L"); //S the locale  
            sb.Append(batchCount.PadLeft(3,'0')); //T Sequence Number of submission file for batch
            sb.Append("C"); //U file status
            sb.Append(DateTime.Now.ToString("yyyyMMdd",System.Globalization.CultureInfo.InvariantCulture)); //Z the date the file was created
            // With a 4-digit year the line is 21023 characters plus the institution number length.
            sb.Append(new string(' ', 20999));
            return sb.ToString();
        }
    }
}
