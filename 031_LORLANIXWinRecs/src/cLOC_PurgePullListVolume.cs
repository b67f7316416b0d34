/*
 * Removes one volume from a pull list, then removes the list header in LOC_Record once no entries
 * remain on it. Exceptions from the data access call are not caught, so Execute returns true only
 * when the batch runs without throwing.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using System.Text;

namespace LORLANIX.WinRecs;

internal static class cLOC_PurgePullListVolume
{
    #region [** public methods **]
    internal static bool Execute(
        long PullID,
        long RecordID)
    {
        cDataAccess.GetInstance().ExecuteStatement(Command(PullID, RecordID));
        return true;
    }
    #endregion [** public methods **]

    private static ICommand Command(
        long PullID,
        long RecordID)
    {
        var Query = new StringBuilder();

        Query.AppendLine("declare @PullID int ");
        Query.AppendLine("declare @RecordID int ");
        Query.AppendLine("set @PullID = " + PullID.ToString() + " ");
        Query.AppendLine("set @RecordID = " + RecordID.ToString() + " ");
        Query.AppendLine("Delete from dbo.LOC_PullList where PullID = @PullID ");
        // The check runs after the delete, so the header survives while any other entry still
        // points at it.
        Query.AppendLine("if not exists (select * from dbo.LOC_PullList where RecordID = @RecordID) ");
        Query.AppendLine("    delete from dbo.LOC_Record where RecordID = @RecordID ");

        return new cCommand(ClassInterfaces.eCommandType.StoredProcedure, Query.ToString(), "");
    }
}
