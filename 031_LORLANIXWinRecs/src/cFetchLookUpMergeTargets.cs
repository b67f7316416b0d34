/*
 * Lists records in a lookup table whose validate code occurs more than once, optionally narrowed
 * by search text. The select list is built as in the merge-source query: optional columns are
 * added only when named, and ValidFrom/ValidTo are date-formatted. Rows are then filtered by an IN
 * subquery that groups on the validate code and keeps codes with a count above one. A positive
 * LookUpID from the layout's key "7" limits both the subquery and the outer rows, and results come
 * back ordered by validate code.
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
	internal static class cFetchLookUpMergeTargets
	{
		//--------------------------------------------------------------------------
		public static DataSet Execute (ICoreController coreController, cMaintenanceWorkAreaTypeAttributes lookUpLayout, string criteria)
		{
			return DA.GetInstance().RetrieveStatement( new cCommand( eCommandType.TextStatement, SQL( coreController, lookUpLayout, criteria ) ) );
		}

		//--------------------------------------------------------------------------
		private static string SQL (ICoreController coreController, cMaintenanceWorkAreaTypeAttributes lookUpLayout, string criteria)
		{
			// Parsed once up front because it controls two separate clauses below.
			long lookUpID = CM.ParseLong( lookUpLayout["7"] );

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
			// The subquery groups only the rows of the selected LookUpID when one is given, so a code
			// duplicated only across different LookUpIDs does not count as duplicated there.
			sql.Append( " in (select " );
			sql.Append( lookUpLayout["ValidateCodeColumn"] );
			sql.Append( " from " );
			sql.Append( lookUpLayout["LookUpTableName"] );
			if ( lookUpID > 0 )
			{
				// l.LookUpID ties the subquery to the LookUpID of each outer row.
				sql.Append( " where LookUpID = l.LookUpID" );
			}
			sql.Append( " group by " );
			sql.Append( lookUpLayout["ValidateCodeColumn"] );
			sql.Append( " having count(" );
			sql.Append( lookUpLayout["ValidateCodeColumn"] );
			// Example: codes A, A and B under the same LookUpID give a subquery of just A, so only
			// the two A rows are returned.
			sql.Append( ") > 1)" );

			if ( lookUpID > 0 )
			{
				sql.Append( " and LookUpID = " );
				sql.Append( lookUpID );
			}

			// criteria must not be null, since Trim is called on it. Blank or whitespace-only text
			// adds no filter. Otherwise the same text is matched with LIKE against both the user
			// code and the validate code columns.
			if ( criteria.Trim().Length > 0 )
			{
				sql.Append( " and (" );
				sql.Append( lookUpLayout["UserCodeColumn"] );
				sql.Append( " like " );
				sql.Append( CM.FormatVarcharLike( criteria ) );
				sql.Append( " or " );
				sql.Append( lookUpLayout["ValidateCodeColumn"] );
				sql.Append( " like " );
				sql.Append( CM.FormatVarcharLike( criteria ) );
				sql.Append( ")" );
			}

			sql.Append( " order by " );
			sql.Append( lookUpLayout["ValidateCodeColumn"] );

			return sql.ToString();
		}

		//--------------------------------------------------------------------------
		private static string CheckColumnName (ICoreController coreController, string columnName)
		{
			// Same rule as in the merge-source query: empty names drop out, others get a leading
			// comma, and ValidFrom/ValidTo go through dbo.ConvertToDateString with the profile
			// date format.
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
