/*
 * Builds the DAD institution file name from year, institution and sequence; for example "2023",
 * "1234" and "01" give "DAD2023001234IF01.txt".
 */
using System.Text;
using LORLANIX.Common;

namespace LORLANIX.WinRecs;

internal static class cGetFileNameInstitutionCIHI_DAD
{
    public static string Execute(string batchYear, string institutionDisplay, string sequenceNumber)
    {
        // Years that parse below 2022 give an empty name.
        if (cCommonMethods.ParseInteger(batchYear) < 2022)
        {
            return "";
        }

        // Both arms use the 2022 layout, so every year from 2022 on gets the same format.
        var output = batchYear switch
        {
            "2022" => Execute2022(batchYear, institutionDisplay, sequenceNumber),
            _ => Execute2022(batchYear, institutionDisplay, sequenceNumber)
        };

        return output;
    }

    private static string Execute2022(string batchYear, string institutionDisplay, string sequenceNumber)
    {
        var outputValue = new StringBuilder();
        outputValue.Append("DAD");
        outputValue.Append(batchYear);
        outputValue.Append("00");
        outputValue.Append(institutionDisplay);
        outputValue.Append("IF");
        outputValue.Append(sequenceNumber);
        outputValue.Append(".txt");
        return outputValue.ToString();
    }
}
