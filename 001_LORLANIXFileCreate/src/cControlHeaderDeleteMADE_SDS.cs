using System;
using System.Text;
using LORLANIX.Common;
using LORLANIX.Utility;

namespace LORLANIX.FileCreate
{
    /// <summary>
    /// Same layout as the correct header except the function code is "D"; any change to the field
    /// widths should be made in both.
    /// </summary>
    internal static class cControlHeaderDeleteMADE_SDS
	{
	
		//-------------------------------------
		//	cControlHeaderDeleteMADE_SDS.Execute
		//-------------------------------------
		public static string Execute(string institutionNumber, string batchYear, string batchPeriod, string batchCount)
		{
			if (cCommonMethods.ParseInteger(batchYear) < 2015)
			{
				return "";
			}
			return Execute2015(institutionNumber, batchYear, batchPeriod, batchCount);
		}
		
		//-------------------------------------
		//	cControlHeaderDeleteMADE_SDS.Execute2015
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
			// Pads the sequence to three digits; a longer value is not truncated and shifts every
			// later column.
			b.Append(batchCount.PadLeft(3, '0'));															//Data file sequence number in a year.
			b.Append("D");																				//Function: Delete
			b.Append(System.DateTime.Now.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture));		//Date the file is created yyyymmdd
			b.Append("3");																				//running data(0), production testing(1) or continuous testing(2)  continuous testing(3)
			b.Append(cCommonMethods.FormatNumericStrip(cVersion.GetInstance().DisplayVersion).PadRight(7, '0'));		//7 digits that represents version of this program
			b.Append("01");																				//Data Standards version
			// The filler only gives the intended line width when every field before it is exactly
			// its expected size.
			b.Append(new string(' ', 965));																//Filler
            
			return b.ToString();
		}
    }
}
