/*
 * Builds a submission file name from a fixed prefix, the batch year, the institution display value
 * and the sequence number; a batch year that ParseInteger reads as below 2022 yields an empty
 * string.
 */
using LORLANIX.Common;
using System.Linq;
using System.Text;

namespace LORLANIX.WinRecs
{
    static class cGetFileNameCorrectCIHI_DAD
    {
        public static string Execute(string batchYear, string institutionDisplay, string sequenceNumber)
        {
            if (cCommonMethods.ParseInteger(batchYear) < 2022)
            {
                return "";
            }
            else
            {
                return Execute2022(batchYear, institutionDisplay,sequenceNumber);
            }
        }

        private static string Execute2022(string batchYear, string institutionDisplay, string sequenceNumber)
        {
            // Parts are joined without padding or separators, so year "2023", institution "1234"
            // and sequence "005" give "DAD2023001234CA005.txt".
            StringBuilder sb = new StringBuilder();
            sb.Append("DAD");
            sb.Append(batchYear);
            sb.Append("00");
            sb.Append(institutionDisplay);
            sb.Append("CA");
            sb.Append(sequenceNumber);
            sb.Append(".txt");
            
            return sb.ToString();
        }
    }
}
