/*
 * Reads the header row of one pull list record from LOC_Record and returns the raw data set. The
 * row must have Status 0 and be deleted or undeleted as the caller asks.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using System.Data;
using System.Text;

namespace LORLANIX.WinRecs;

internal static class LOC_GetRecord
{
    #region [** public methods **]
    internal static DataSet Execute(
        long recordID,
        bool IsDeleted)
    {
        return cDataAccess.GetInstance().RetrieveStatement(Command(recordID, IsDeleted));
    }
    #endregion [** public methods **]

    private static ICommand Command(
        long recordID,
        bool IsDeleted)
    {
        StringBuilder Query = new StringBuilder();

        Query.AppendLine("select p.RecordID, ");
        Query.AppendLine("    RegionID, HospitalID, SiteNumber,  ");
        Query.AppendLine("    ListNumber, Location, PullDate, PullTime, Borrower, RequestPriority, ");
        Query.AppendLine("    Notes, Status, IsDelete  ");
        Query.AppendLine("FROM  dbo.LOC_Record p  with(nolock) ");
        Query.AppendLine("where p.RecordID = " + recordID.ToString());
        Query.AppendLine(" and p.[Status] = 0 ");
        // With IsDeleted false only IsDelete = 0 matches, so a row with a NULL IsDelete is
        // returned in neither case. A missing or filtered record gives an empty table.
        if (IsDeleted)
        {
            Query.AppendLine(" and p.IsDelete = 1");
        }
        else
        {
            Query.AppendLine(" and p.IsDelete = 0");
        }

        return new cCommand(eCommandType.StoredProcedure, Query.ToString(), "");
    }
}
