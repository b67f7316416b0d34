/*
 * Builds, without running, an update that moves the interchange table's rows from a source record
 * key to a target key. The table and key column are named in the lookup layout, and the command is
 * returned instead of executed.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using System.Text;

namespace LORLANIX.WinRecs
{
	//--------------------------------------------------------------------------
	internal static class cMergeLookUpInterchange
	{
		//--------------------------------------------------------------------------
		public static ICommand Execute (cMaintenanceWorkAreaTypeAttributes lookUpLayout, long sourceID, long targetID)
		{
			return new cCommand( eCommandType.TextStatement, SQL( lookUpLayout, sourceID, targetID ) );
		}

		//--------------------------------------------------------------------------
		private static string SQL (cMaintenanceWorkAreaTypeAttributes lookUpLayout, long sourceID, long targetID)
		{
			StringBuilder sql = new StringBuilder();
			sql.Append( " update " );
			sql.Append( lookUpLayout["InterchangeTableName"] );
			sql.Append( " set " );
			sql.Append( lookUpLayout["RecordKeyColumn"] );
			sql.Append( " = " );
			sql.Append( targetID );
			sql.Append( " where " );
			sql.Append( lookUpLayout["RecordKeyColumn"] );
			sql.Append( " = " );
			// Example: table T, key K, source 12 and target 7 give update T set K = 7 where K =
			// 12.
			sql.Append( sourceID );

			return sql.ToString();
		}
	}
}
