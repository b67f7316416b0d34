/*
 * Finds the records in a lookup table that share a validate code with a chosen record, excluding
 * the record whose key equals targetID. The SQL is built from the table and column names held in
 * the lookup layout. Optional columns are added only when the layout names them, and
 * ValidFrom/ValidTo come back as strings in the user's profile date format. When the layout value
 * under key "7" parses to a positive ID, rows are also limited to that LookUpID. Results are
 * ordered by the validate code column.
 */
using System;
using System.Data;
using System.Text;

using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using DA = LORLANIX.DataAccess.cDataAccess;
using CM = LORLANIX.Common.cCommonMethods;

namespace LORLANIX.WinRecs
{
	//--------------------------------------------------------------------------
	internal static class cFetchLookUpMergeSources
	{
		//--------------------------------------------------------------------------
		public static DataSet Execute (ICoreController coreController, cMaintenanceWorkAreaTypeAttributes lookUpLayout, long targetID, string validateValue)
		{
			return DA.GetInstance().RetrieveStatement( new cCommand( eCommandType.TextStatement, SQL( coreController, lookUpLayout, targetID, validateValue ) ) );
		}

		//--------------------------------------------------------------------------
		private static string SQL (ICoreController coreController, cMaintenanceWorkAreaTypeAttributes lookUpLayout, long targetID, string validateValue)
		{
			StringBuilder sql = new StringBuilder();
			sql.Append( "select " );
			sql.Append( lookUpLayout["RecordKeyColumn"] );
			sql.Append( CheckColumnName( coreController, lookUpLayout["UserCodeColumn"] ) );
			sql.Append( CheckColumnName( coreController, lookUpLayout["ValidateCodeColumn"] ) );
			sql.Append( CheckColumnName( coreController, lookUpLayout["UserDescriptionColumn"] ) );
			sql.Append( CheckColumnName( coreController, lookUpLayout["ValidFromColumn"] ) );
			sql.Append( CheckColumnName( coreController, lookUpLayout["ValidToColumn"] ) );
			sql.Append( " from " );
			sql.Append( lookUpLayout["LookUpTableName"] );
			sql.Append( " l  with(nolock) where " );
			sql.Append( lookUpLayout["ValidateCodeColumn"] );
			sql.Append( " = " );
			sql.Append( CM.FormatVarchar( validateValue ) );
			sql.Append( " and " );
			sql.Append( lookUpLayout["RecordKeyColumn"] );
			sql.Append( " <> " );
			// The record whose key equals targetID is left out of the result.
			sql.Append( targetID );

			// A parsed value of zero or less adds no LookUpID filter.
			long lookUpID = CM.ParseLong( lookUpLayout["7"] );
			if ( lookUpID > 0 )
			{
				sql.Append( " and LookUpID = " );
				sql.Append( lookUpID );
			}

			sql.Append( " order by " );
			sql.Append( lookUpLayout["ValidateCodeColumn"] );

			return sql.ToString();
		}

		//--------------------------------------------------------------------------
		private static string CheckColumnName (ICoreController coreController, string columnName)
		{
			// An absent or empty column name adds nothing, so optional layout columns drop out of
			// the select list. Any other name is returned with a leading comma, ready to follow
			// the key column.
			if ( columnName == null || columnName.Length == 0 )
			{
				return "";
			}

			StringBuilder sql = new StringBuilder();
			sql.Append( ", " );

			// handle the date formats
			if ( (columnName.ToUpper() == "VALIDFROM") || (columnName.ToUpper() == "VALIDTO") )
			{
				string dateFormat = CM.GetSQLDateFormat( coreController.CoreControlDetail.Profile.GetProfileElement( eProfileElement.DateFormat ) );
				// Only columns literally named ValidFrom or ValidTo, in any letter case, are
				// converted. The alias keeps the original column name, so readers of the result
				// find it under the same name.
				sql.Append( $"dbo.ConvertToDateString({columnName}, {dateFormat}) as {columnName}" );
			}
			else
			{
				sql.Append( columnName );
			}

			return sql.ToString();
		}
	}
}
