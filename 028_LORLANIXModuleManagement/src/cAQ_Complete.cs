/*
 * Moves one record out of the abstract queue. It inserts the queue row into the audit table,
 * marked 'Y' for completed, with the current user as completer and the database's current time. It
 * then deletes that row from the queue. Both statements go to the database as one text batch.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using System.Text;

namespace LORLANIX.ModuleManagement;

internal static class cAQ_Complete
{
    internal static void Execute(ICoreControlDetail coreControlDetail, long recordID)
    {
        cDataAccess.GetInstance().ExecuteNonQuery(Command(coreControlDetail, recordID));
    }

    private static ICommand Command(ICoreControlDetail coreControlDetail, long recordID)
    {
        StringBuilder sql = new StringBuilder();
        sql.AppendLine("insert into [dbo].[AUD_AbstractQueueAudit]([RecordID],[UserID],[AssignedBy],[AssignedTime],[IsCompleted],[CompletedBy],[CompletedTime]) ");
        sql.AppendLine("select RecordID, Coder, AssignedBy, AssignedTime, 'Y', " + coreControlDetail.User.UserID + ", getdate() ");
        sql.AppendLine("from VH_AbstractQueue ");
        sql.AppendLine("where RecordID = " + recordID + " ");
        // The delete comes after the insert in the same batch, so the audit row is copied from the
        // queue before the queue row is removed.
        sql.AppendLine("delete from VH_AbstractQueue where RecordID = " + recordID + " ");
        return new cCommand(eCommandType.TextStatement, sql.ToString(), "");
    }
}
