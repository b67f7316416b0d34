/*
 * Reports whether an update ID already has a row in the AUD_DatabaseUpdate audit table. It runs a
 * parameterised select through the shared data-access instance and treats any returned row as a
 * match.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using System.Data;

namespace LORLANIX.WinRecs
{
    internal static class cCheckDatabaseUpdateAudit
    {
        public static bool Execute(string updateID)
        {
            IDataAccess dataAccess = cDataAccess.GetInstance();
            ICommand comm = Command(updateID);
            using (DataSet ds = dataAccess.RetrieveStatement(comm))
            {
                // A null DataSet counts as zero rows, so a failed retrieval reports false instead
                // of throwing.
                if ((ds?.Tables[0].Rows.Count ?? 0) == 0)
                    return false;
                else
                {
                    return true;
                }
            }
        }

        private static ICommand Command(string updateID)
        {
            string sql = "select UpdateName from AUD_DatabaseUpdate with(nolock) where UpdateID = @updateId";
            cCommand comm = new(eCommandType.TextStatement, sql, "");
            comm.Parameters.Include(new cParameter("@updateId", ParameterDirection.Input, DbType.String, 50, updateID));

            return comm;
        }
    }
}
