using System;
using System.Text;
using System.Globalization;

using LORLANIX.Common;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Builds the control header line that opens a batch file deleting abstracts already sent to
    /// CIHI.
    /// </summary>
    internal static class cGetControlHeaderDeleteCIHI_DAD
    {
        public static string Execute(string institutionNumber, string batchYear, string batchCount)
        {
            // Years before 2022 have no layout here, so callers get an empty string.
            if (cCommonMethods.ParseInteger(batchYear) < 2022)
            {
                return "";
            }

            if (batchYear == "2022")
                return Execute2022(institutionNumber, batchYear, batchCount);

            // Every year from 2022 on uses the 2022 layout.
            return Execute2022(institutionNumber, batchYear, batchCount);
        }

        private static string Execute2022(string institutionNumber, string batchYear, string batchCount)
        {
            StringBuilder line = new StringBuilder();
            //char 001 - 008: Custodian Number, Batch Year, and Batch Period, "00" for Batch Period indicates to CIHI that this is an out-of-period batch
            line.Append(institutionNumber);
            // The documented positions hold only if institutionNumber is two characters and
            // batchYear four.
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

            //blank out the rest of the space
            line.Append(new string(' ', 20999));

            // With expected widths the line is 28 data characters plus 20999 blanks, 21027 in all.
            // PadLeft never truncates, so a batchCount over three digits shifts everything after
            // it.
            return line.ToString();
        }
    }
}
