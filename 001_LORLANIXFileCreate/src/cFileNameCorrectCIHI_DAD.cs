/*
 * Builds the DAD correction file name as "DAD" + batch year + "00" + display institution + "CA" +
 * sequence number + ".txt". Every year from 2013 on uses this same pattern.
 */
using System.Text;

using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.FileCreate
{
	internal static class cFileNameCorrectCIHI_DAD
	{
		public static string Execute(string fiscalBatchYear, IFileSettings fileSettings)
		{
			// A batch year that parses below 2013 gives an empty name.
			if (cCommonMethods.ParseInteger(fiscalBatchYear) < 2013)
				return "";

			return fiscalBatchYear switch
			{
                "2013" => Execute2013(fileSettings),
                "2014" => Execute2013(fileSettings),
                "2015" => Execute2013(fileSettings),
                "2016" => Execute2013(fileSettings),
                "2017" => Execute2013(fileSettings),
                "2018" => Execute2013(fileSettings),
                _ => Execute2013(fileSettings),
			};
		}

		/// <summary>
		/// Example: year "2021", institution "123" and sequence "4" give "DAD202100123CA4.txt".
		/// </summary>
		private static string Execute2013(IFileSettings fileSettings)
		{
			StringBuilder result = new StringBuilder();
			result.Append("DAD");
			result.Append(fileSettings[eFileSetting.BatchYear]);
			result.Append("00");
			result.Append(fileSettings[eFileSetting.InstitutionDisplay]);
			result.Append("CA");
			result.Append(fileSettings[eFileSetting.SequenceNumber]);
			result.Append(".txt");
			return result.ToString();
		}
	}
}
