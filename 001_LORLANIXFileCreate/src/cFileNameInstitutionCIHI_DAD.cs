/*
 * Builds the institution file name. Years parsed below 2013 get an empty string, and both branches
 * use the same 2013 pattern.
 */
using System.Text;
using LORLANIX.Common;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.FileCreate
{
	internal static class cFileNameInstitutionCIHI_DAD
	{
		public static string Execute(string fiscalBatchYear, IFileSettings fileSettings)
		{
			if (cCommonMethods.ParseInteger(fiscalBatchYear) < 2013)
				return "";

			if (fiscalBatchYear == "2013")
				return Execute2013(fileSettings);
			else
				return Execute2013(fileSettings);
		}

		/// <summary>
		/// Uses the same pattern as the delete name but with "IF". For example, year "2018",
		/// display "12345" and sequence "001" give "DAD20180012345IF001.txt".
		/// </summary>
		static string Execute2013(IFileSettings fileSettings)
		{
			StringBuilder sb = new StringBuilder();
			sb.Append("DAD");
			sb.Append(fileSettings[eFileSetting.BatchYear]);
			sb.Append("00");
			sb.Append(fileSettings[eFileSetting.InstitutionDisplay]);
			sb.Append("IF");
			sb.Append(fileSettings[eFileSetting.SequenceNumber]);
			sb.Append(".txt");
			return sb.ToString();
		}
	}
}
