/*
 * Builds and runs a query for the printers a report, given by RecordID, is sent to, with each
 * printer's copy count, skipping rows that have no printer. Rows are limited to HospitalID 0, null
 * or one of the user's hospital links. With no links, no hospital filter is applied.
 */
using System.Data;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs
{
    internal static class cGetReportsPrinters
    {
        internal static DataSet Execute(IUserProfileLinks hospitalLinks, long RecordID)
        {
            return cDataAccess.GetInstance().RetrieveStatement(Command(hospitalLinks, RecordID));
        }

        private static ICommand Command(IUserProfileLinks hospitalLinks, long RecordID)
        {
            StringBuilder SQL = new StringBuilder();
            SQL.Append(" select Printers AS [Printer], PrintCopy from [dbo].[LU_ReportDistribution] with(nolock)  ");
            SQL.Append(" where RecordID = ");
            SQL.Append(RecordID);
            SQL.Append(" and isnull(Printers, '') <> '' ");
            if (hospitalLinks.Count > 0)
            {
                SQL.Append(" and isnull(HospitalID, 0) in (0 ");
                foreach (IUserProfileLink hospitalLink in hospitalLinks)
                {
                    SQL.Append(",");
                    SQL.Append(hospitalLink.LinkID);
                }
                SQL.Append(") ");
            }
            return new cCommand(eCommandType.TextStatement, SQL.ToString(), "");
        }
    }
}
