using System.Text;
using LORLANIX.Common;

namespace LORLANIX.WinRecs;

internal static class cGetControlHeaderDeleteCIHI_SDS
{
    public static string Execute(string institutionNumber, string batchYear, string batchCount)
    {
        // Years before 2022 get an empty string rather than a header, so callers must treat "" as
        // "no header for this year".
        if (cCommonMethods.ParseInteger(batchYear) < 2022)
            return "";
        return Execute2022(institutionNumber, batchYear, batchCount);
    }

    private static string Execute2022(string institutionNumber, string batchYear, string batchCount)
    {
        var builder = new StringBuilder();
        builder.Append(institutionNumber); //[1-5] Institution Number 
        builder.Append(batchYear); //[6-9] Fiscal Year
        builder.Append("00"); //[10-11] Macro Version
        builder.Append("00"); //[12-13] Micro Version
        builder.Append("000"); //[14-16]
        builder.Append("L"); //[17] Legacy identifier 
        // PadLeft only widens, so a count above 999 is not cut and pushes every later field one
        // place right.
        builder.Append(batchCount.PadLeft(3, '0')); //[18-20] Sequential unique sequencing number. 
        builder.Append("D"); //[21] Transaction code. Legacy: D | Direct: C
        builder.Append(DateTime.Now.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture)); //[22-29] File generation date  
        // The fields above total 29 characters, so 20999 blanks make a 21028-character record when
        // the inputs are 5 and 4 characters long.
        builder.Append(' ', 20999); // Blank characters

        return builder.ToString();
    }
}
