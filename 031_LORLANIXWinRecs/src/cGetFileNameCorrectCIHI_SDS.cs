/*
 * Composes a batch file name from a fixed prefix, the year, "00", the institution display text,
 * "CA" and the sequence number. Batch years before 2022 get an empty string.
 */
using LORLANIX.Common;
using System.Text;

namespace LORLANIX.WinRecs
{
    static class cGetFileNameCorrectCIHI_SDS
    {

        public static string Execute(
            string batchYear, string institutionDisplay, string sequenceNumber)
        {
            if (cCommonMethods.ParseInteger(batchYear) < 2022)
                return "";

            return Execute2022(batchYear, institutionDisplay, sequenceNumber);
        }

        private static string Execute2022(
            string batchYear, string institutionDisplay, string sequenceNumber)
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("DAD");
            sb.Append(batchYear);
            sb.Append("00");
            sb.Append(institutionDisplay);
            sb.Append("CA");
            // The sequence is appended unpadded, so any fixed width must come from the caller. For
            // example, "2023", "12345" and "01" yield "DAD20230012345CA01.txt".
            sb.Append(sequenceNumber);
            sb.Append(".txt");

            return sb.ToString();
        }

    }
}
