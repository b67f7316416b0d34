/*
 * Builds the correction file name from the batch year, fixed text, the institution display and the
 * sequence number. For example, year 2015, institution 12345 and sequence 001 give
 * MBHA20150012345CA001.txt. Years before 2015 get an empty name.
 */
using System.Text;

using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.FileCreate
{
	internal static class cFileNameCorrectMADE_DAD
	{
		public static string Execute(string fiscalBatchYear, IFileSettings fileSettings)
		{
			// not yet supported
			if (cCommonMethods.ParseInteger(fiscalBatchYear) < 2015) return "";

			// Current year
			return Execute2015(fileSettings);
		}

        private static string Execute2015(IFileSettings fileSettings)
		{
			StringBuilder builder = new StringBuilder();
			builder.Append("MBHA");
			builder.Append(fileSettings[eFileSetting.BatchYear]);
            builder.Append("00"); // Test number acute/FY GEC - test number
            builder.Append(fileSettings[eFileSetting.InstitutionDisplay]);
            builder.Append("CA");
			builder.Append(fileSettings[eFileSetting.SequenceNumber]);
			builder.Append(".txt");
			return builder.ToString();
		}
	}
}
