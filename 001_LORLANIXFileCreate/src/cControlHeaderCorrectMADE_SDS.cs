using System;
using System.Text;
using LORLANIX.Common;
using LORLANIX.Utility;

namespace LORLANIX.FileCreate
{
    internal static class cControlHeaderCorrectMADE_SDS
	{
	
		//-------------------------------------
		//	cControlHeaderCorrectMADE_SDS.Execute
		//-------------------------------------
		public static string Execute(string institutionNumber, string batchYear, string batchPeriod, string batchCount)
		{
			// Years before 2015 have no header layout here, so an empty line is returned rather
			// than a malformed one.
			if (cCommonMethods.ParseInteger(batchYear) < 2015)
			{
				return "";
			}
			return Execute2015(institutionNumber, batchYear, batchPeriod, batchCount);
		}

		//-------------------------------------
		//	cControlHeaderCorrectMADE_SDS.Execute2015
		//-------------------------------------
		private static string Execute2015(string institutionNumber, string batchYear, string batchPeriod, string batchCount)
		{
			//Line 01
			StringBuilder b = new StringBuilder();
			
			b.Append(institutionNumber);																//Institution No.
			b.Append(batchYear);																		//Fiscal Year
			b.Append("00");																				//SDS number
			b.Append("00");																				//Grouper SDS number
			b.Append("000");																			//Global SDS Number
			b.Append("L");																				//Language indicator language of the whole file.
			// Pads the sequence to three digits, so "7" becomes "007"; a value longer than three
			// characters is not truncated and would shift every later column.
			b.Append(batchCount.PadLeft(3, '0'));															//Data file sequence number in a year.
			b.Append("C");																				//Function: Correct
			// Uses the invariant culture so the date stays yyyyMMdd regardless of the
			// workstation's regional settings.
			b.Append(System.DateTime.Now.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture));		//Date the file is created yyyymmdd
			b.Append("3");																				//running data(0), production testing(1) or continuous testing(2)  continuous testing(3)
			// Strips non-digits from the display version and right-pads to seven, so "2.1.5"
			// becomes "2150000"; a longer version string is not cut and would widen the line.
			b.Append(cCommonMethods.FormatNumericStrip(cVersion.GetInstance().DisplayVersion).PadRight(7, '0'));		//7 digits that represents version of this program
			b.Append("01");																				//Data Standards version
			// The filler length is fixed, so the line only keeps its intended width when every
			// field before it is exactly its expected size.
			b.Append(new string(' ', 965));																//Filler
            
			return b.ToString();
		}
	}
}
