/*
 * Appends "2019" to the procedure name whatever batchYear is, so "spLoad" gives "spLoad2019".
 */
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.FileCreate
{
	internal static class cGetStoredProcedureNameCCRS
	{
		public static string Execute(string procName, string batchYear)
		{
			return procName + "2019";
		}
	}
}
