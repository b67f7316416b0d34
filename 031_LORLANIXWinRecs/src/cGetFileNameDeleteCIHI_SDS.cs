using System.Text;
using LORLANIX.Common;

namespace LORLANIX.WinRecs;

internal static class cGetFileNameDeleteCIHI_SDS
{
    public static string Execute(string batchYear, string institutionDisplay, string sequenceNumber)
    {
        // Years before 2022 get an empty string, not a file name.
        if (cCommonMethods.ParseInteger(batchYear) < 2022)
            return "";
        return Execute2022(batchYear, institutionDisplay, sequenceNumber);
    }

    private static string Execute2022(string batchYear, string institutionDisplay, string sequenceNumber)
    {
        var builder = new StringBuilder();
        builder.Append("DAD"); // P1-3 Dataset
        builder.Append(batchYear); // P4-7 Fiscal Year 
        builder.Append("00"); // P8-9 Macro version
        builder.Append(institutionDisplay); // P10-14 Producer id 
        builder.Append("DA"); // P15-16 Data Type
        // Appended as given, not padded, so the caller supplies the three-digit run, e.g. "DAD" +
        // "2023" + "00" + "12345" + "DA" + "001" gives DAD20230012345DA001.txt.
        builder.Append(sequenceNumber); // P17-19 Run
        builder.Append(".txt"); // P20-24 Extention

        return builder.ToString();
    }
}
