using LORLANIX.Common;
using System.Linq;
using System.Text;
using System.Windows;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// This class builds the file name for the submission file.
    /// </summary>
    static internal class cGetFileNameSubmitMADE_DAD
    {
        /*************************************************************************************
        /  FUNCTION :	Execute
        /*************************************************************************************
        /  DESCRIPTION	:	This method returns the file name based on the batch year.
        /*************************************************************************************
        /*************************************************************************************
        /  PARAMETERS  :	string, string, string, string
        /*************************************************************************************
        /  RETURNS 	:  string
        /*************************************************************************************/
        static public string Execute(string batchYear, string batchPeriod, string institutionDisplay, string sequenceNumber)
        {
            // Any batchYear that ParseInteger does not read as 2022 or later gives an empty name,
            // so callers must handle "".
            if (cCommonMethods.ParseInteger(batchYear) >= 2022)
            {
                return Execute2022(batchYear, batchPeriod, institutionDisplay, sequenceNumber);
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Nothing is padded here, so period, institution and sequence must arrive at final width.
        /// Year "2023", period "05" and sequence "0001" give "MBHA202305" + institutionDisplay +
        /// "0001.txt".
        /// </summary>
        private static string Execute2022(string batchYear, string batchPeriod, string institutionDisplay, string sequenceNumber)
        {
            StringBuilder LABHeader = new StringBuilder();
            LABHeader.Append("MBHA");// standard file name prefix
            LABHeader.Append(batchYear);//Year
            LABHeader.Append(batchPeriod);
            LABHeader.Append(institutionDisplay); // M3 number
            LABHeader.Append(sequenceNumber); // 4-digit Serial Number
            LABHeader.Append(".txt");

            return LABHeader.ToString();
        }
    }
}
