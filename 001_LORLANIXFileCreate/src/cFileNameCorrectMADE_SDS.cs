/*
 * Builds the Correct file name from the batch year, a fixed SDS number, the institution display
 * code and the sequence number. With BatchYear "2020", InstitutionDisplay "XY" and SequenceNumber
 * "004", the name is MBHA202000XYCA004.txt.
 */
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.Utility;

namespace LORLANIX.FileCreate
{
    internal static class cFileNameCorrectMADE_SDS
    {
		//-------------------------------------
		//	cFileNameCorrectMADE_SDS.Execute
		//-------------------------------------
		public static string Execute(string fiscalBatchYear, IFileSettings fileSettings)
		{
			// A batch year below 2015 returns "", so the caller receives an empty file name.
			if (cCommonMethods.ParseInteger(fiscalBatchYear) < 2015)
			{
				return "";
			}
			return Execute2015(fileSettings);
		}

		//-------------------------------------
		//	cFileNameCorrectMADE_SDS.Execute2015
		//-------------------------------------
		private static string Execute2015(IFileSettings fileSettings)
		{
			StringBuilder fileName = new StringBuilder();
			
			fileName.Append("MBHA");						// Prefix
			fileName.Append(fileSettings[eFileSetting.BatchYear]);			// Fiscal year
			fileName.Append("00");							// SDS number
			fileName.Append(fileSettings[eFileSetting.InstitutionDisplay]);	// Province 2 char
			fileName.Append("CA");							// CA
			fileName.Append(fileSettings[eFileSetting.SequenceNumber]);	// Sequence Number
			fileName.Append(".txt");

			return fileName.ToString();
		}
    }
}
