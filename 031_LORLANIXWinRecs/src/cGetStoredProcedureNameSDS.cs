namespace LORLANIX.WinRecs
{
	internal static class cGetStoredProcedureNameSDS
	{
		/// <summary>
		/// Every year, including those before 2022, maps to the SDS_2022_ prefix.
		/// </summary>
		public static string Execute(string procName, string batchYear)
		{
			if (batchYear == "2022")
			{
				return "SDS_2022_" + procName;
			}
			else
			{
				// default to latest version for future batch years until they differ
				return "SDS_2022_" + procName;
			}
		}
	}
}
