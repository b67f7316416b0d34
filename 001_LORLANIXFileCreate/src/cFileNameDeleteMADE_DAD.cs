/*
 * Builds the name of the DAD delete file. Years before 2015 give an empty string. Otherwise the
 * name is "MBHA", the settings' batch year, "00", the institution display, "DA", the sequence
 * number and ".txt". For example, year 2020, institution "123" and sequence "001" give
 * "MBHA202000123DA001.txt".
 */
using System;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Common;

namespace LORLANIX.FileCreate
{
	internal static class cFileNameDeleteMADE_DAD
	{
		public static String Execute(String fiscalBatchYear, ClassInterfaces.IFileSettings fileSettings)
		{
			// Only the fiscalBatchYear argument decides the outcome, while the name itself uses
			// the BatchYear from the settings.
			if (cCommonMethods.ParseInteger(fiscalBatchYear) < 2015)
        {
				return "";
			}
			return Execute2015(fileSettings);
		}

		private static String Execute2015(IFileSettings fileSettings)
		{
			StringBuilder sb = new StringBuilder();
			sb.Append("MBHA");
			sb.Append(fileSettings[eFileSetting.BatchYear]);
			sb.Append("00");
			sb.Append(fileSettings[eFileSetting.InstitutionDisplay]);
			sb.Append("DA");
			sb.Append(fileSettings[eFileSetting.SequenceNumber]);
			sb.Append(".txt");
			return sb.ToString();
		}
	}
}
