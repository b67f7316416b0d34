/*
 * Fetches FieldID, table, column and header of every field whose LookUpLayout equals the given ID,
 * ordered by FieldID, as one text statement run through the shared data-access instance.
 */
using System.Data;
using System.Text;

using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using DA = LORLANIX.DataAccess.cDataAccess;
using CM = LORLANIX.Common.cCommonMethods;

namespace LORLANIX.WinRecs
{
	internal static class cFetchLookUpMergeFields
	{
		public static DataSet Execute (long lookUpID)
		{
			return DA.GetInstance().RetrieveStatement( new cCommand( eCommandType.TextStatement, SQL( lookUpID ) ) );
		}

		private static string SQL (long lookUpID)
		{
			StringBuilder sql = new StringBuilder();
			sql.Append( "select FieldID, TableName, ColumnName, CIHI_Header from FLD_Fields where LookUpLayout =  " );
			sql.Append( lookUpID );
			sql.Append( " order by FieldID" );

			return sql.ToString();
		}
	}
}
