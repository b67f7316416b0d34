/*
 * Runs the MHRS_CheckParentValid stored procedure for one institution and visit-date window and
 * returns its result set. The same guard applies as for the parent-file check: a zero institution
 * or an unparseable date string returns null without calling the database, so a null result can
 * mean bad input.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using System;
using System.Data;

namespace LORLANIX.WinRecs
{
    internal static class cCheckParentValid_MHRS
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
                cCommand command = new cCommand(eCommandType.StoredProcedure, "MHRS_CheckParentValid", "", 300);
                command.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, institutionNumber));
                // Dates travel as ten-character strings, in whatever form IsDate accepted.
                command.Parameters.Include(new cParameter("@dateFrom", ParameterDirection.Input, DbType.String, 10, dateFrom));
                command.Parameters.Include(new cParameter("@dateTo", ParameterDirection.Input, DbType.String, 10, dateTo));
                return cDataAccess.GetInstance().RetrieveStatement(command);
            }
        }
    }
}
