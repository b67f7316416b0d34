/*
 * Finds non-profile CJRR records of the given type that are already linked to an abstract link ID.
 * It does this by appending a LinkID filter to the shared select text.
 */
using System.Data;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.ModuleManagement
{
    public static class cFecthRecordCJRR_Link
    {
        public static DataSet Fetch(string cjrrType, long abstractLinkID)
        {
            return cDataAccess.GetInstance().RetrieveStatement(Command(cjrrType, abstractLinkID));
        }

        private static ICommand Command(string cjrrType, long abstractLinkID)
        {
            var sb = new StringBuilder();
            sb.Append(cSelectRecordCJRR.Execute(cjrrType));
            // An exact LinkID match is required, so records whose LinkID is null never appear
            // here.
            sb.Append(" where (r.IsProfile is null or r.IsProfile = @isProfile) and r.LinkID = @linkID ");

            var command = new cCommand(eCommandType.TextStatement, sb.ToString());
            command.Parameters.Include(new cParameter("@isProfile", DbType.Int32, 0, 0));
            command.Parameters.Include(new cParameter("@linkID", DbType.Int32, 0, abstractLinkID));

            return command;
        }
    }
}
