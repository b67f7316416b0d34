/*
 * Calls the VALREFEN_CheckParentFile stored procedure for one institution number and a from/to
 * date pair, returning the DataSet from RetrieveStatement, or null when the inputs fail the guard.
 */
using System;
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs
{
	/// <summary>
	/// Runs VALREFEN_CheckParentFile for one institution and visit date range and returns whatever
	/// result set the procedure gives back.
	/// </summary>
	internal static class cCheckParentFile_VALREFEN
	{
		public static DataSet Execute(int institutionNumber, string dateFrom, string dateTo)
		{
			DataSet data = null;

			// A zero institution or a date string that cCommonMethods.IsDate rejects returns null
			// without touching the database, so callers must handle null.
			if (institutionNumber == 0 || !cCommonMethods.IsDate(dateFrom) || !cCommonMethods.IsDate(dateTo)) { return data; }

			ICommand iCommand = new cCommand(eCommandType.StoredProcedure, "VALREFEN_CheckParentFile", "", 300);

			iCommand.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, institutionNumber));
			iCommand.Parameters.Include(new cParameter("@dateFrom", ParameterDirection.Input, DbType.String, 10, dateFrom));
			iCommand.Parameters.Include(new cParameter("@dateTo", ParameterDirection.Input, DbType.String, 10, dateTo));

			return cDataAccess.GetInstance().RetrieveStatement(iCommand);
		}
	}
}
