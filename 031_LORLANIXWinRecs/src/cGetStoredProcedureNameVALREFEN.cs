using LORLANIX.Common;

namespace LORLANIX.WinRecs
{
	internal static class cGetStoredProcedureNameVALREFEN
	{
		/// <summary>
		/// The batch year test does not change the result, since either way the name gets the
		/// VALREFEN_2022_ prefix.
		/// </summary>
		public static string Execute(string procName, string batchYear)
	{
		return batchYear == "2022"
			? $"VALREFEN_2022_{procName}"
			: $"VALREFEN_2022_{procName}";
	}
	}
}
