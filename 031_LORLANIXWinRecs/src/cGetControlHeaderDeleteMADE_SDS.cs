using System.Text;
using LORLANIX.Common;

namespace LORLANIX.WinRecs;

internal static class cGetControlHeaderDeleteMADE_SDS
{
    public static string Execute(string institutionNumber, string batchYear, string batchCount)
    {
        // Years before 2022 get an empty string rather than a header.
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
        builder.Append(batchCount.PadLeft(3, '0')); //[18-20] Sequential unique sequencing number. 
        builder.Append("D"); //[21] Transaction code. Legacy: D | Direct: C
        builder.Append(DateTime.Now.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture)); //[22-29] File generation date  
        builder.Append("3"); //[30] Version identifier
        // Padded on the right to 7 characters, e.g. "123" becomes "1230000"; a longer value is not
        // cut and shifts the later fields.
        builder.Append(cCommonMethods.FormatNumericStrip(cVersion.GetInstance().DisplayVersion).PadRight(7, '0')); //[31-37]
        builder.Append("01"); //[38-39] File Format Version ID
        // The fields above total 39 characters, so 965 blanks make a 1004-character record when
        // the inputs are 5 and 4 characters long.
        builder.Append(' ', 965); // Blank Characters

        return builder.ToString();
    }
}
