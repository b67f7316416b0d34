/*
 * Counts the rows of a table whose given column equals an ID. It builds a plain-text count
 * statement and runs it through the shared data-access instance, so the count sits in the first
 * cell of the returned DataSet.
 */
using System.Data;
using System.Text;

using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using DA = LORLANIX.DataAccess.cDataAccess;
using CM = LORLANIX.Common.cCommonMethods;

namespace LORLANIX.WinRecs
{
	//--------------------------------------------------------------------------
	internal static class cFetchLookUpMergeCounts
	{
		public static DataSet Execute (string tableName, string columnName, long sourceID)
		{
			return DA.GetInstance().RetrieveStatement( new cCommand( eCommandType.TextStatement, SQL( tableName, columnName, sourceID ) ) );
		}

		private static string SQL (string tableName, string columnName, long sourceID)
		{
			StringBuilder sql = new StringBuilder();
			sql.Append( "select count(" );
			sql.Append( columnName );
			sql.Append ( ") from " );
			sql.Append( tableName );
			sql.Append ( " where " );
			sql.Append( columnName );
			sql.Append ( " = " );
			// The ID is a long, so it goes in as a bare number. For example, table T, column C and
			// ID 42 give select count(C) from T where C = 42.
			sql.Append( sourceID );

			return sql.ToString();
		}
	}
}
