/*
 * Runs the MHRS_CheckParentFile stored procedure for one institution over a visit-date window and
 * returns the result set the data layer hands back. A zero institution, or a date string that
 * fails cCommonMethods.IsDate, returns null before any database call, so callers must handle a
 * null DataSet.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using System;
using System.Data;

namespace LORLANIX.WinRecs
{
    internal static class cCheckParentFile_MHRS
    {
        public static System.Data.DataSet Execute(int institutionNumber, string dateFrom, string dateTo)
        {
            if (institutionNumber == 0 ||
                !cCommonMethods.IsDate(dateFrom) ||
                !cCommonMethods.IsDate(dateTo))
            {
                return null;
            }
            else
            {
                cCommand command = new cCommand(eCommandType.StoredProcedure, "MHRS_CheckParentFile", "", 300);
                command.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, institutionNumber));
                // Both dates are passed as strings sized to ten characters, not as date types.
                command.Parameters.Include(new cParameter("@dateFrom", ParameterDirection.Input, DbType.String, 10, dateFrom));
                command.Parameters.Include(new cParameter("@dateTo", ParameterDirection.Input, DbType.String, 10, dateTo));
                return cDataAccess.GetInstance().RetrieveStatement(command);
            }
        }
    }
}
