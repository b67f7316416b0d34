/*
 * Puts the CCRS_2022_ prefix on a base procedure name, so Export becomes CCRS_2022_Export.
 */
namespace LORLANIX.WinRecs
{
	internal static class cGetStoredProcedureNameCCRS
	{
		public static string Execute( string procName, string batchYear )
		{
			if( batchYear == "2022" )
				return "CCRS_2022_" + procName;
			else 
				return "CCRS_2022_" + procName;
        }
	}
}
