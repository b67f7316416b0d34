/*
 * Adds one AUD_OperationAudit row for a record. Unlike cOperationAuditPurgeChrtMng, the ModuleType
 * and AppID come from the VH_Record row, through INSERT...SELECT. If no VH_Record row has that
 * RecordID, nothing is inserted, so this has to run before cPurgeCJRRK removes the row. A null
 * detail, a null user or recordKey 0 writes nothing.
 */
using System;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Common;

namespace LORLANIX.WinRecs
{
	public static class cOperationAuditPurgeVisit
	{
        public static void Execute(ICoreControlDetail coreControlDetail, long recordKey, eOperation functionAttempt)
		{
            if (coreControlDetail == null || coreControlDetail.User == null || recordKey == 0)
			{
				return;
			}
            cDataAccess.GetInstance().ExecuteStatement(Command(coreControlDetail.User, eModuleOwner.System, recordKey, 1, functionAttempt));
		}

        private static ICommand Command(IUser user, eModuleOwner moduleOwner, long recordKey, int successful, eOperation operation)
		{
			StringBuilder sqlStr = new StringBuilder();
			
			sqlStr.Append(" insert into [dbo].[AUD_OperationAudit] ([AuditID],[ModuleOwner],[ModuleType],[AppID],[RecordID],[UserID],[Successful],[Operation],[OperationTime]) ");
			// One GUID literal is created for the whole statement, so every selected row would get
			// the same AuditID.
			sqlStr.Append(" select '");
			sqlStr.Append(Guid.NewGuid());
			sqlStr.Append("', ");
			sqlStr.Append((int)moduleOwner);
			// The record's AppType is written into the ModuleType column, and its AppID and
			// RecordID are copied as they are.
			sqlStr.Append(", [AppType], [AppID], [RecordID], ");
			sqlStr.Append(user.UserID);
			sqlStr.Append(", ");
			sqlStr.Append(successful);
			sqlStr.Append(", ");
			sqlStr.Append((int)operation);
			sqlStr.Append(", GetDate() from VH_Record where RecordID = ");
			sqlStr.Append(recordKey);

			return new cCommand(eCommandType.TextStatement, sqlStr.ToString());
		}
	} 
}
