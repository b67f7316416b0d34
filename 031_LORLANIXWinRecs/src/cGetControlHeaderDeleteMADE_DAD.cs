using System;
using System.Text;
using System.Globalization;

using LORLANIX.Common;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Builds the control header line that opens a MADE batch file deleting abstracts.
    /// </summary>
    internal static class cGetControlHeaderDeleteMADE_DAD
    {
        public static string Execute(string institutionNumber, string batchYear, string batchCount)
        {
            // Years before 2022 yield an empty string.
            if (cCommonMethods.ParseInteger(batchYear) < 2022)
            {
                return "";
            }

            if (batchYear == "2022")
                return Execute2022(institutionNumber, batchYear, batchCount);

            // Years after 2022 also use the 2022 layout.
            return Execute2022(institutionNumber, batchYear, batchCount);
        }

        private static string Execute2022(string institutionNumber, string batchYear, string batchCount)
        {
            StringBuilder line = new StringBuilder();
            //char 001 - 008: Custodian Number, Batch Year, and Batch Period, "00" for Batch Period indicates to CIHI that this is an out-of-period batch
            line.Append(institutionNumber);
            // Fixed positions assume a two-character institutionNumber and a four-digit batchYear.
            line.Append(batchYear);
            line.Append("00");//Batch Period - not used

            //char 009 - 012: Hardcopy Coder Number
            line.Append("00");
            line.Append("00");

            //char 013 - 015: Document Number
            line.Append("000");

            //char 016: Hardcopy/Electronic Identifier
            line.Append("L");

            //char 017 - 019 Sequence/Batch Record Number
            line.Append(batchCount.PadLeft(3, '0'));

            //char 020: Abstract Type
            line.Append("D");

            //char 021 - 028: Authorized Date
            line.Append(System.DateTime.Now.ToString("yyyyMMdd", CultureInfo.InvariantCulture));

            //char 029: Diagnostic and Interventions used in Grouping
            line.Append("3");

            //char 030 - 36: MADE Version
            line.Append(cCommonMethods.FormatNumericStrip(cVersion.GetInstance().DisplayVersion).PadRight(7, '0'));

            //char 037 - 038:MADE Update
            line.Append("01");

            //blank out the rest of the space
            line.Append(new string(' ', 965));

            // With expected widths the line is 38 data characters plus 965 blanks, 1003 in all.
            // PadRight only pads, so a version over seven characters shifts the update field and
            // lengthens the line.
            return line.ToString();
        }
    }
}
