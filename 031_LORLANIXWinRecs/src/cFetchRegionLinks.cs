/*
 * Reads region links in two forms, each built as plain SQL text and run through the shared
 * data-access instance. One overload selects every column of the layout's region table for one
 * record, and returns null when the layout has no separate region table. The other returns the
 * RegionLink values from a named table for one ICD type, record and link value.
 */
using System.Data;
using System.Text;

using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using DA = LORLANIX.DataAccess.cDataAccess;
using CM = LORLANIX.Common.cCommonMethods;

namespace LORLANIX.WinRecs
{
	internal static class cFetchRegionLinks
	{
		public static DataSet Execute (cMaintenanceWorkAreaTypeAttributes lookUpLayout, long recordID)
		{
			// RegionTableName must not be null, since its Length is read. An empty name, or one
			// equal to the lookup table name, means there is no separate region table, and null is
			// returned.
			if ( lookUpLayout["RegionTableName"].Length == 0 || ( lookUpLayout["LookUpTableName"] == lookUpLayout["RegionTableName"] ) )
			{
				return null;
			}

			return DA.GetInstance().RetrieveStatement( Command( lookUpLayout, recordID ) );
		}

		//--------------------------------------------------------------------------
		public static DataSet Execute (string tableName, int icdType, long recordID, long linkID)
		{
			return DA.GetInstance().RetrieveStatement( Command( tableName, icdType, recordID, linkID ) );
		}

		//--------------------------------------------------------------------------
		private static ICommand Command (cMaintenanceWorkAreaTypeAttributes lookUpLayout, long recordID)
		{
			StringBuilder sql = new StringBuilder();

			sql.Append( "select * from " );
			sql.Append( lookUpLayout["RegionTableName"] );
			sql.Append( " with(nolock)  where " );
			sql.Append( lookUpLayout["RecordKeyColumn"] );
			sql.Append( " = " );
			// The layout's record key column is matched against the numeric record ID.
			sql.Append( recordID );

			return new cCommand( eCommandType.TextStatement, sql.ToString() );
		}

		//--------------------------------------------------------------------------
		private static ICommand Command (string tableName, int icdType, long recordID, long linkID)
		{
			StringBuilder sql = new StringBuilder();
			sql.Append( "select RegionLink from " );
			sql.Append( tableName );
			sql.Append( " with(nolock) where ICDType = " );
			sql.Append( icdType );
			sql.Append( " and RecordID = " );
			sql.Append( recordID );
			sql.Append( " and LinkValue = " );
			// All three filters are numbers appended without quotes.
			sql.Append( linkID );

			return new cCommand( eCommandType.TextStatement, sql.ToString() );
		}
	}
}
