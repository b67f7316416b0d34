/*
 * Runs a stored procedure that calculates days, either for one record or for every record tied to
 * a coder, and reports success as a boolean.
 */
using System;
using System.Data;
using LORLANIX.Utils.Logging;
using LORLANIX.DataAccess;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    internal static class cCalculateDays
    {
        public static bool Execute(long recordID, long coder)
        {
            bool result = true;
            try
            {
                // A positive recordID picks the single-record procedure; zero or negative falls
                // through to the coder-wide one, e.g. recordID 0 with coder 5 runs
                // DEF_CalculateDays_Login with @Coder 5.
                if (recordID > 0)
                {
                    cDataAccess.GetInstance().ExecuteStatement(Command(recordID));
                }
                else
                {
                    cDataAccess.GetInstance().ExecuteStatement(CommandAll(coder));
                }
            }
            catch (Exception err)
            {
                // Any failure is logged and turned into a false result, so callers never see the
                // exception.
                Log.GetLogger().Exception(err);
                result = false;
            }
            return result;
        }

        private static ICommand Command(long recordID)
        {
            ICommand result = new cCommand(eCommandType.StoredProcedure, "DEF_CalculateDays", "");
            result.Parameters.Include(new cParameter("@RecordID", ParameterDirection.Input, DbType.Int32, 0, recordID.ToString()));
            return result;
        }
        private static ICommand CommandAll(long coder)
        {
            ICommand result = new cCommand(eCommandType.StoredProcedure, "DEF_CalculateDays_Login", "");
            result.Parameters.Include(new cParameter("@Coder", ParameterDirection.Input, DbType.Int32, 0, coder.ToString()));
            // The coder-wide call always sends @Login as 0.
            result.Parameters.Include(new cParameter("@Login", ParameterDirection.Input, DbType.Int32, 0, "0"));
            return result;
        }
    }
}
