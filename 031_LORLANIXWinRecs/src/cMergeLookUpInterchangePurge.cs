/*
 * Builds, without running, a delete that removes those interchange rows of the target record whose
 * InterchangeCode also appears among the source record's rows. The table and key column come from
 * the lookup layout.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using System.Text;

namespace LORLANIX.WinRecs
{
	//--------------------------------------------------------------------------
	internal static class cMergeLookUpInterchangePurge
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
			// T-SQL accepts delete without from, so this deletes from the interchange table named
			// in the layout.
			sql.Append( " delete " );
			sql.Append( lookUpLayout["InterchangeTableName"] );
			sql.Append( " where " );
			sql.Append( lookUpLayout["RecordKeyColumn"] );
			sql.Append( " = " );
			sql.Append( targetID );
			// Example: if the target 7 has codes X and Y and the source 12 has Y, only the
			// target's Y row is removed. The subquery matches on the source ID, so it finds
			// nothing once the source rows have been moved to the target.
			sql.Append( " and [InterchangeCode] in (select [InterchangeCode] from " );
			sql.Append( lookUpLayout["InterchangeTableName"] );
			sql.Append( " where " );
			sql.Append( lookUpLayout["RecordKeyColumn"] );
			sql.Append( " = " );
			sql.Append( sourceID );
			sql.Append( ") " );

			return sql.ToString();
		}
	}
}
