/*
 * Produces the same name layout as the DAD file name builder but with a different prefix; any
 * batch year that ParseInteger reads as below 2022 returns an empty string.
 */
using LORLANIX.Common;
using System.Linq;
using System.Text;

namespace LORLANIX.WinRecs
{
    static class cGetFileNameCorrectMADE_DAD
    {
        public static string Execute(string batchYear, string institutionDisplay, string sequenceNumber)
        {
            if (cCommonMethods.ParseInteger(batchYear) < 2022)
            {
                return "";
            }
            else
            {
                return Execute2022(batchYear, institutionDisplay, sequenceNumber);
            }
        }

        private static string Execute2022(string batchYear, string institutionDisplay, string sequenceNumber)
        {
            // No part is padded or checked, so year "2023", institution "1234" and sequence "005"
            // give "MBHA2023001234CA005.txt".
            StringBuilder sb = new StringBuilder();
            sb.Append("MBHA");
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
