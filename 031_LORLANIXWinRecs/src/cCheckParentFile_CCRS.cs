/*
 * Runs the CCRS_CheckParentFile stored procedure for one institution and date range, and returns
 * whatever DataSet the shared data-access instance gives back.
 */
using System;
using System.Data;

using LORLANIX.Common;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs
{
	internal static class cCheckParentFile_CCRS
	{
		public static DataSet Execute(
			int institutionNumber,
			string dateFrom,
			string dateTo )
		{
			// Returns null without touching the database when the institution is 0 or either date
			// fails cCommonMethods.IsDate, so callers must handle a null result.
			if( institutionNumber == 0 ||
				! cCommonMethods.IsDate( dateFrom ) ||
				! cCommonMethods.IsDate( dateTo ) )
				return null;

			cCommand _command = new cCommand( eCommandType.StoredProcedure, @"CCRS_CheckParentFile", @"", 300 );
			_command.Parameters.Include( new cParameter( @"@institution", ParameterDirection.Input, DbType.Int32, 0, institutionNumber ) );
			// Both dates go to the procedure as strings of size 10, not as date values, so it
			// receives the caller's text as given.
			_command.Parameters.Include( new cParameter( @"@dateFrom", ParameterDirection.Input, DbType.String, 10, dateFrom ) );
			_command.Parameters.Include( new cParameter( @"@dateTo", ParameterDirection.Input, DbType.String, 10, dateTo ) );

			return cDataAccess.GetInstance().RetrieveStatement( _command );
		}
	}
}
