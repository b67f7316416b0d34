/*
 * Marks a record deleted by setting IsDelete to 1 and writes an operation-audit row in the same
 * batch. Execute reports true only when the database returns 1 as the affected-row count.
 */
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.ClientInterfaces;

public static class cDeleteRecord
{
    public static bool Execute(string recordID) => cDataAccess.GetInstance().ExecuteNonQuery(Command(recordID)) == 1;

    private static ICommand Command(string recordID)
    {
        // The audit insert runs before the update because both filter on IsDelete not being 1 or
        // 3, and after the update the row would no longer qualify. A record already flagged 1 or 3
        // gets neither an audit row nor an update.
        var cmdTest = new cCommand(eCommandType.StoredProcedure,
            @"
insert into AUD_OperationAudit([AuditID], [ModuleOwner], [ModuleType], [AppID], [RecordID], [UserID], [Successful], [Operation], [OperationTime])
select NEWID(), 13, AppType, AppID, RecordID, 7, 1, 5, getdate()
from VH_Record 
where RecordID = @recordID and isnull(IsDelete, 0) not in (1, 3)

update VH_Record set IsDelete = 1 where RecordID = @recordID and isnull(IsDelete, 0) not in (1, 3) ", "");

        cmdTest.Parameters.Include(new cParameter("@recordID", DbType.String, 50, recordID));

        return cmdTest;
    }
}
