using System.Text;
using LORLANIX.Common;

namespace LORLANIX.WinRecs;

internal static class cGetFileNameDeleteMADE_SDS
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
        builder.Append("MBHA"); // P1-4 Dataset
        builder.Append(batchYear); // P5-8 Fiscal Year
        builder.Append("00"); // P9-10 Macro version
        builder.Append(institutionDisplay); // P11-15 Producer id 
        builder.Append("DA"); // P16-17 Data Type
        // Appended as given, not padded, e.g. "MBHA" + "2023" + "00" + "12345" + "DA" + "001"
        // gives MBHA20230012345DA001.txt.
        builder.Append(sequenceNumber); // P18-20 Run
        builder.Append(".txt"); // P21-25 Extention

        return builder.ToString();
    }
}
