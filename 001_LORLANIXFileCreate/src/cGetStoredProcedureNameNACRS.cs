/*
 * Appends a year suffix to a stored procedure name. Names containing "submitload" in any letter
 * case always get "2022". Other names get "2018" or "2019" for those years, "2020" for 2020 and
 * 2021, and "2022" for any other year.
 */
namespace LORLANIX.FileCreate
{
	static class cGetStoredProcedureNameNACRS
	{
		public static string Execute( string procName, string batchYear )
		{
			// IndexOf is compared with zero or more, so any name containing "submitload"
			// takes the first branch.
			switch( procName.ToLower().IndexOf( "submitload" ) )
			{
				case >= 0:
					switch( batchYear.ToString() )
					{
						case "2018":
							return procName + "2022";
						case "2019":
							return procName + "2022";
						case "2020":
							return procName + "2022";
						case "2021":
							return procName + "2022";
						default:
							return procName + "2022";
					}
				default:
					// For example, "usp_Load" with batch year "2021" returns "usp_Load2020".
					switch( batchYear.ToString() )
					{
						case "2018":
							return procName + "2018";
						case "2019":
							return procName + "2019";
						case "2020":
						case "2021":
							return procName + "2020";
						default:
							return procName + "2022";
					}
			}
		}
	}
}
