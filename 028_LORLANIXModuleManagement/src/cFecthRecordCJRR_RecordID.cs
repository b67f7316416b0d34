/*
 * Fetches one CJRR record of the given type by its record ID through the shared select text and
 * returns a DataSet.
 */
using System.Data;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.ModuleManagement
{
    public static class cFecthRecordCJRR_RecordID
    {
        public static DataSet Fetch(string cjrrType, long recordID)
        {
            return cDataAccess.GetInstance().RetrieveStatement(Command(cjrrType, recordID));
        }

        private static ICommand Command(string cjrrType, long recordID)
        {
            var sb = new StringBuilder();
            sb.Append(cSelectRecordCJRR.Execute(cjrrType));
            // The record is returned only while it is non-profile and unlinked (LinkID null or 0).
            // Once it is linked, the same ID returns no rows.
            sb.Append(" where (r.IsProfile is null or r.IsProfile = @isProfile) and (r.LinkID is null or r.LinkID = @linkID) and r.RecordID = @recordID ");

            var command = new cCommand(eCommandType.TextStatement, sb.ToString());
            command.Parameters.Include(new cParameter("@isProfile", DbType.Int32, 0, 0));
            command.Parameters.Include(new cParameter("@linkID", DbType.Int32, 0, 0));
            command.Parameters.Include(new cParameter("@recordID", DbType.Int64, 0, recordID));

            return command;
        }
    }
}
