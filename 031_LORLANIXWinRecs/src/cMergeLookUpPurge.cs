/*
 * Builds, without running, a delete that removes the source record from the lookup table named in
 * the layout, matched on the layout's record key column.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using System.Text;

namespace LORLANIX.WinRecs
{
	internal static class cMergeLookUpPurge
	{
		//--------------------------------------------------------------------------
		public static ICommand Execute (cMaintenanceWorkAreaTypeAttributes lookUpLayout, long sourceID)
		{
			return new cCommand( eCommandType.TextStatement, SQL( lookUpLayout, sourceID ) );
		}

		//--------------------------------------------------------------------------
		private static string SQL (cMaintenanceWorkAreaTypeAttributes lookUpLayout, long sourceID)
		{
			StringBuilder sql = new StringBuilder();
			sql.Append( " delete " );
			sql.Append( lookUpLayout["LookUpTableName"] );
			sql.Append( " where " );
			sql.Append( lookUpLayout["RecordKeyColumn"] );
			sql.Append( " = " );
			// Example: lookup table L, key column K and source 12 give delete L where K = 12. Only
			// that one key value is matched.
			sql.Append( sourceID );

			return sql.ToString();
		}
	}
}
