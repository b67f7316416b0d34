/*
 * Builds the submission file name, used by both the submit and separation files. Years before 2015
 * give an empty string. Otherwise the name is "MBHA", batch year, batch period, institution
 * display, sequence number and ".txt", with no padding. For example, 2020, "03", "123" and "001"
 * give "MBHA202003123001.txt".
 */
using System;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Common;

namespace LORLANIX.FileCreate
{
	internal static class cFileNameSubmitMADE_DAD
	{
		public static String Execute(String fiscalBatchYear, ClassInterfaces.IFileSettings fileSettings)
		{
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
			// The period is appended exactly as stored, so a period of "3" gives a shorter name
			// than "03".
			sb.Append(fileSettings[eFileSetting.BatchPeriod]);
			sb.Append(fileSettings[eFileSetting.InstitutionDisplay]);
			sb.Append(fileSettings[eFileSetting.SequenceNumber]);
			sb.Append(".txt");
			return sb.ToString();
		}
	}
}
