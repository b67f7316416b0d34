/*
 * Calls the VALREFEN_CheckParentValid stored procedure for an institution and date range and hands
 * back the DataSet that RetrieveStatement yields, or null if the inputs are rejected first.
 */
using System;
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs
{
	/// <summary>
	/// Runs VALREFEN_CheckParentValid with the same inputs and guard as the parent file check.
	/// </summary>
	internal static class cCheckParentValid_VALREFEN
	{
		public static DataSet Execute(int institutionNumber, string dateFrom, string dateTo)
		{
			DataSet data = null;

			// Returns null for institution 0 or a date string IsDate rejects, and the procedure is
			// then never called.
			if (institutionNumber == 0 || !cCommonMethods.IsDate(dateFrom) || !cCommonMethods.IsDate(dateTo)) { return data; }

			ICommand iCommand = new cCommand(eCommandType.StoredProcedure, "VALREFEN_CheckParentValid", "", 300);

			iCommand.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, institutionNumber));
			// Both dates are sent as string parameters of size 10.
			iCommand.Parameters.Include(new cParameter("@dateFrom", ParameterDirection.Input, DbType.String, 10, dateFrom));
			iCommand.Parameters.Include(new cParameter("@dateTo", ParameterDirection.Input, DbType.String, 10, dateTo));

			return cDataAccess.GetInstance().RetrieveStatement(iCommand);
		}
	}
}
