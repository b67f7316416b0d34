using System.Data;
using LORLANIX.DataAccess;

namespace LORLANIX.ModuleManagement
{
    /// <summary>
    /// Deletes the data for an IRRS Module
    /// </summary>
    public static class cPurgeIRRS
    {
        /// <summary>
        /// Deletes the additional IRRS data for Encounter and Patient
        /// </summary>
        /// <param name="recordID"></param>
        /// <param name="linkID"></param>
        public static void Execute(long recordID, long linkID)
        {
            // A single stored-procedure call deletes the data for the record and for its linked
            // record, and it returns no result to check.
            cCommand cl_Command = new cCommand(LORLANIX.ClassInterfaces.eCommandType.StoredProcedure, "PurgeIRRS", "");
            cParameter cl_Parameter = new cParameter("@recordID", DbType.Int64, 0, recordID);
            cl_Command.Parameters.Include(cl_Parameter);
            cParameter cl_Parameter2 = new cParameter("@linkID", DbType.Int64, 0, linkID);
            cl_Command.Parameters.Include(cl_Parameter2);
            cDataAccess.GetInstance().ExecuteStatement(cl_Command);
        }
    }
}
