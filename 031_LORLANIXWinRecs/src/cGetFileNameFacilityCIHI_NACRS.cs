/*
 * Builds the submission file name for a facility file from the batch year, institution display
 * text and sequence number. Execute picks the format, returning an empty string for batch years
 * before 2022, and Execute2022 assembles the name.
 */
using System.Runtime.CompilerServices;
using System.Text;

using LORLANIX.Common;


namespace LORLANIX.WinRecs
{
    internal static class cGetFileNameFacilityCIHI_NACRS
    {

        public static string Execute(string batchYear, string institutionDisplay,
            string sequenceNumber)
        {
            // A year that parses below 2022 gets no file name, so callers must handle the empty
            // string.
            if (cCommonMethods.ParseInteger(batchYear) < 2022)
            {
                return "";
            }


            return Execute2022(batchYear, institutionDisplay, sequenceNumber);

        }
        private static string Execute2022(string batchYear, string institutionDisplay,
           string sequenceNumber)
        {

            // Pieces are joined as given, with no padding or checks. For example, year "2023",
            // institution "1234" and sequence "01" give "DAD2023001234IF01.txt".
            StringBuilder strBld = new StringBuilder();
            strBld.Append("DAD");              //"#filetypeacronym#
            strBld.Append(batchYear);          //"#submissionyear#
            strBld.Append("00");
            strBld.Append(institutionDisplay); // "#institutionnumber#
            strBld.Append("IF");
            strBld.Append(sequenceNumber);
            strBld.Append(".txt");

            return strBld.ToString();
        }


    }
}
