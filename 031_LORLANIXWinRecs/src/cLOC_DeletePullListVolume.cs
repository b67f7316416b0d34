/*
 * Soft-deletes one pull-list volume and cascades the result to its parent record in one text SQL
 * batch sent through cDataAccess. The record is flagged deleted when no undeleted volume remains,
 * and is given Status 1 when no undeleted volume still has Status 0.
 */
using System.Linq;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs
{
    internal static class cLOC_DeletePullListVolume
    {
        internal static bool Execute(long PullID, long RecordID)
        {
            cDataAccess.GetInstance().ExecuteStatement(Command(PullID, RecordID));
            

            return true;
        }

        private static ICommand Command(long PullID, long RecordID)
        {
            StringBuilder sbSQL = new StringBuilder();

            sbSQL.AppendLine("declare @PullID int ");
            sbSQL.AppendLine("declare @RecordID int ");
            sbSQL.AppendLine("set @PullID = " + PullID.ToString() + " ");
            sbSQL.AppendLine("set @RecordID = " + RecordID.ToString() + " ");

            //update the specific item to delete
            sbSQL.AppendLine("Update dbo.LOC_PullList ");
            // Deletion stamps LoanDate and LoanTime with the server's current time; the undo
            // command keeps these values only where Status is 1.
            sbSQL.AppendLine("set [IsDelete] = 1, LoanDate = getdate(), LoanTime = getdate() ");
            sbSQL.AppendLine("where PullID = @PullID ");

            // This check runs after the update above, so the volume just flagged no longer counts
            // as remaining.
            sbSQL.AppendLine("if not exists (select * from dbo.LOC_PullList where RecordID = @RecordID and [IsDelete] = 0) ");
            sbSQL.AppendLine("    Update dbo.LOC_Record ");
            sbSQL.AppendLine("    set [IsDelete] = 1 ");
            sbSQL.AppendLine("    where RecordID = @RecordID ");


            //no remaining items with status 0 - update record status to 1
            sbSQL.AppendLine("if isnull((select COUNT(*) from LOC_PullList where RecordID = @RecordID and[Status] = 0 and IsDelete = 0), 0) <= 0 ");
            sbSQL.AppendLine("Update LOC_Record ");
            sbSQL.AppendLine("set [Status] = 1 ");
            sbSQL.AppendLine("where RecordID = @RecordID ");

            return new cCommand(eCommandType.TextStatement, sbSQL.ToString(), "");
        }
    }
}
