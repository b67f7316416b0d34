/*
 * Builds, without running, an update that sets every value equal to the source ID in the given
 * table and column to the target ID. This points references from one record at another.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using System.Text;

namespace LORLANIX.WinRecs
{
	//--------------------------------------------------------------------------
	internal static class cMergeLookUpLinks
	{
		//--------------------------------------------------------------------------
		public static ICommand Execute (string tableName, string columnName, long sourceID, long targetID)
		{
			return new cCommand( eCommandType.TextStatement, SQL( tableName, columnName, sourceID, targetID ) );
		}

		//--------------------------------------------------------------------------
		private static string SQL (string tableName, string columnName, long sourceID, long targetID)
		{
			StringBuilder sql = new StringBuilder();
			sql.Append( "update " );
			sql.Append( tableName );
			sql.Append( " set " );
			sql.Append( columnName );
			sql.Append( " = " );
			sql.Append( targetID );
			sql.Append( " where " );
			sql.Append( columnName );
			sql.Append( " = " );
			// IDs go in as bare numbers. For example, table T, column C, source 12 and target 7
			// give update T set C = 7 where C = 12.
			sql.Append( sourceID );

			return sql.ToString();
		}
	}
}
