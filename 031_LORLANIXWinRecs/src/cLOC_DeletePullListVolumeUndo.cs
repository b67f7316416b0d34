/*
 * Reverses a volume's soft delete by clearing IsDelete on its LOC_PullList row in one text SQL
 * batch run through cDataAccess. Only that row is changed; the batch does not update LOC_Record.
 */
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs
{
    internal static class cLOC_DeletePullListVolumeUndo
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

            //Clear the data for LoanDate and LoanTime if [status] <> 1
            sbSQL.AppendLine("Update dbo.LOC_PullList ");
            // Rows with Status 1 keep their loan timestamps, while for any other status the times
            // stamped at deletion are reset to null.
            sbSQL.AppendLine("set [IsDelete] = 0, LoanDate = (case when [status] = 1 then LoanDate else null end), LoanTime = (case when [status] = 1 then LoanTime else null end)");
            sbSQL.AppendLine("where PullID = @PullID ");

            return new cCommand(eCommandType.TextStatement, sbSQL.ToString(), "");
        }
    }
}
