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
    static internal class cGetControlHeaderSubmitCIHI_DAD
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
        /// Fields are joined with no separators, so each must already have its fixed width. Only
        /// period, number and count are padded here; institutionNumber, batchYear and batchType go
        /// in as given.
        /// </summary>
        private static string Execute2022(string institutionNumber, string batchYear, string batchPeriod, string batchNumber, string batchCount, string batchType)
        {
            StringBuilder LABHeader = new StringBuilder();
            LABHeader.Append(institutionNumber);//Vendor ID
            LABHeader.Append(batchYear);//Year
            // PadLeft only widens: "7" becomes "07", but "123" stays three characters and shifts
            // every later field.
            LABHeader.Append(batchPeriod.PadLeft(2, '0'));
            LABHeader.Append(batchNumber.PadLeft(2, '0'));
            LABHeader.Append("000");// software use field do not use 
            LABHeader.Append("L");// file type
            LABHeader.Append(batchCount.PadLeft(3, '0'));//batch count totoal
            LABHeader.Append(batchType);//  Submission File Type
            // Invariant culture keeps the stamp as ASCII Gregorian digits whatever the machine
            // culture is.
            LABHeader.Append(DateTime.Now.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture));
            LABHeader.Append(new string(' ', 20999));

            return LABHeader.ToString();
        }
    }
}
