/*
 * Builds and runs a query for the non-empty email addresses that a report, given by RecordID, is
 * distributed to. When the user has hospital links, only rows whose HospitalID is 0, null or one
 * of those links are kept. With no links, rows for every hospital are returned.
 */
using System.Data;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs
{
    internal static class cGetReportsEmail
    {
        internal static DataSet Execute(IUserProfileLinks hospitalLinks, long RecordID)
        {
            return cDataAccess.GetInstance().RetrieveStatement(Command(hospitalLinks, RecordID));
        }

        private static ICommand Command(IUserProfileLinks hospitalLinks, long RecordID)
        {
            StringBuilder SQL = new StringBuilder();
            SQL.Append("select EMailAddress AS [Email] from [dbo].[LU_ReportDistribution] with(nolock)  where RecordID = ");
            SQL.Append(RecordID);
            SQL.Append(" and isnull(EMailAddress, '') <> '' ");
            if (hospitalLinks.Count > 0)
            {
                SQL.Append(" and isnull(HospitalID, 0) in (0 ");
                foreach (IUserProfileLink hospitalLink in hospitalLinks)
                {
                    SQL.Append(",");
                    SQL.Append(hospitalLink.LinkID);
                }
                SQL.AppendLine(") ");
            }
            return new cCommand(eCommandType.TextStatement, SQL.ToString(), "");
        }
    }
}
