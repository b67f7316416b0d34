/*
 * Returns the given procedure name unchanged for any batch year.
 */
namespace LORLANIX.FileCreate
{
	/// <summary>
	/// cGetStoredProcedureNameOCAN.Execute
	/// </summary>
	internal static class cGetStoredProcedureNameOCAN
	{
		public static string Execute(string procName, string batchYear)
		{
		    return procName; 
		}
	}
}
