/*
 * Queues a record to a coder and writes an audit entry, sending both commands together through
 * ExecuteStatements. The insert comes first so that the audit select, which copies the queue row
 * for this coder and record, can see it.
 */
namespace LORLANIX.WinRecs;

using ClassInterfaces;
using Common;
using DataAccess;
using System.Text;

internal static class cAQ_Save
{
    internal static void Execute(ICoreControlDetail coreControlDetail, string recordID, long coder)
    {
        cCommands commands = new cCommands();

        commands.Include(InsertCommand(coreControlDetail, recordID, coder));
        commands.Include(AuditCommand(recordID,coder));

        cDataAccess.GetInstance().ExecuteStatements(commands);
    }

    private static ICommand InsertCommand(ICoreControlDetail coreControlDetail, string recordID, long coder)
    {
         StringBuilder commandText = new StringBuilder();

        commandText.AppendLine("insert into VH_AbstractQueue([RecordID],[Coder],[AssignedBy],[AssignedTime]) ");
        commandText.AppendLine($"select r.RecordID, {coder}, {coreControlDetail.User.UserID}, getdate() ");

        commandText.AppendLine("from VH_Record r left join VH_AbstractQueue q on r.RecordID = q.RecordID ");
        // The left join with q.RecordID is null makes this insert add nothing when the record is
        // already queued to anyone, so it never creates a second queue row for a record.
        commandText.AppendLine($"where r.RecordID = {cCommonMethods.ParseInteger(recordID)} and q.RecordID is null ");

        return new cCommand(eCommandType.TextStatement, commandText.ToString());
    }

    private static ICommand AuditCommand(string recordID, long coder)
    {
           StringBuilder commandText = new StringBuilder();

        commandText.AppendLine("insert into [dbo].[AUD_AbstractQueueAudit]([RecordID],[UserID],[AssignedBy],[AssignedTime],[IsCompleted],[CompletedBy],[CompletedTime]) ");
        // The new audit row starts as not completed: IsCompleted 'N', CompletedBy 0 and no
        // completed time.
        commandText.AppendLine("select RecordID, Coder, AssignedBy, AssignedTime, 'N', 0, null ");

        commandText.AppendLine("from VH_AbstractQueue ");
        // If the record was queued to another coder, no queue row matches this coder and no audit
        // row is written.
        commandText.AppendLine($"where Coder = {coder} and recordID = {cCommonMethods.ParseInteger(recordID)} ");

        return new cCommand(eCommandType.TextStatement, commandText.ToString());
    }
}
