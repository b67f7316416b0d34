/*
 * Calls the CCRS_CheckParentValid stored procedure with an institution and a date range, and
 * passes the resulting DataSet straight back to the caller.
 */
using System;
using System.Data;

using LORLANIX.Common;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs
{
	internal static class cCheckParentValid_CCRS
	{
		public static DataSet Execute(
			int institutionNumber,
			string dateFrom,
			string dateTo )
		{
			// An institution of 0 or an unparseable date short-circuits to null with no database
			// call, so a null result can mean bad input as well as no data.
			if( institutionNumber == 0 ||
				! cCommonMethods.IsDate( dateFrom ) ||
				! cCommonMethods.IsDate( dateTo ) )
				return null;

			cCommand _command = new cCommand( eCommandType.StoredProcedure, @"CCRS_CheckParentValid", @"", 300 );
			_command.Parameters.Include( new cParameter( @"@institution", ParameterDirection.Input, DbType.Int32, 0, institutionNumber ) );
			// Dates are bound as 10-character strings rather than DbType.Date.
			_command.Parameters.Include( new cParameter( @"@dateFrom", ParameterDirection.Input, DbType.String, 10, dateFrom ) );
			_command.Parameters.Include( new cParameter( @"@dateTo", ParameterDirection.Input, DbType.String, 10, dateTo ) );

			return cDataAccess.GetInstance().RetrieveStatement( _command );
		}
	}
}
