using LORLANIX.Common;
using System;
using System.Linq;
using System.Text;
using System.Windows;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// This class builds the control header record for the submission file.
    /// </summary>
    static internal class cGetControlHeaderSubmitMADE_DAD
    {
        /*************************************************************************************
        /  FUNCTION :	Execute
        /*************************************************************************************
        /  DESCRIPTION	:	This method returns the control header based on the batch year.
        /*************************************************************************************
        /*************************************************************************************
        /  PARAMETERS  :	string, string, string, string, string, string
        /*************************************************************************************
        /  RETURNS 	:  string
        /*************************************************************************************/
        static public string Execute(string institutionNumber, string batchYear, string batchPeriod, string batchNumber, string batchCount, string batchType)
        {
            // Any batchYear that ParseInteger does not read as 2022 or later gives an empty
            // string, so callers must handle "" as no header.
            if (cCommonMethods.ParseInteger(batchYear) >= 2022)
            {
                return Execute2022(institutionNumber, batchYear, batchPeriod, batchNumber, batchCount, batchType);
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Fields are joined with no separators. Only period, number, count and version are padded
        /// here; the other values must arrive at their final widths.
        /// </summary>
        private static string Execute2022(string institutionNumber, string batchYear, string batchPeriod, string batchNumber, string batchCount, string batchType)
        {
            StringBuilder LABHeader = new StringBuilder();
            LABHeader.Append(institutionNumber);//Vendor ID
            LABHeader.Append(batchYear);//Year
            LABHeader.Append(batchPeriod.PadLeft(2, '0'));
            LABHeader.Append(batchNumber.PadLeft(2, '0'));
            LABHeader.Append("000");// software use field do not use 
            LABHeader.Append("L");//file type
            LABHeader.Append(batchCount.PadLeft(3, '0'));//batch count total
            LABHeader.Append(batchType);// Submission File Type
            LABHeader.Append(DateTime.Now.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture));
            LABHeader.Append("3");// Software Type. The different releases of MADE transmission files each triplet has only one software type repeat each time new triplets are specified

            // The stripped version is right-padded with '0' to at least seven characters, so
            // "12345" becomes "1234500". A longer value is not cut and shifts the fields after it.
            LABHeader.Append(cCommonMethods.FormatNumericStrip(cVersion.GetInstance().DisplayVersion).PadRight(7, '0'));// sortware version right pad with zero to 7 
            LABHeader.Append("01"); // Release Version
            // This filler is 965 spaces, not the 20999 used by the DAD header, so the two records
            // differ in total length.
            LABHeader.Append(new string(' ', 965));

            return LABHeader.ToString();
        }
    }
}
