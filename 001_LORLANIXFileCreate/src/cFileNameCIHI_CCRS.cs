/*
 * Builds the contact file name; every batch year, 2018 or not, uses the same format.
 */
namespace LORLANIX.FileCreate
{
	internal static class cFileNameCIHI_CCRS
	{
		public static string Execute(string fiscalBatchYear, LORLANIX.ClassInterfaces.IFileSettings fileSettings)
		{
			switch (fiscalBatchYear)
			{
				case "2018":
					return Execute2018(fileSettings);
			}

			return Execute2018(fileSettings);
		}

		private static string Execute2018(LORLANIX.ClassInterfaces.IFileSettings fileSettings)
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			// The parts are joined with no separator, so year "2019", period "1", display "ABC12"
			// and sequence "007" give "CCR20191ABC12007.txt".
			sb.Append("CCR");
			sb.Append(fileSettings[LORLANIX.ClassInterfaces.eFileSetting.BatchYear]);
			sb.Append(fileSettings[LORLANIX.ClassInterfaces.eFileSetting.BatchPeriod]);
			sb.Append(fileSettings[LORLANIX.ClassInterfaces.eFileSetting.InstitutionDisplay]);
			sb.Append(fileSettings[LORLANIX.ClassInterfaces.eFileSetting.SequenceNumber]);
			sb.Append(".txt");
			return sb.ToString();
		}
	}
}
