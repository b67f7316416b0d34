/*
 * Adds one row to AUD_OperationAudit with a new GUID, owner System, the given module type and
 * module ID, the record key, the current user's ID, success 1, the operation and the server time.
 * Execute writes nothing when the detail or its user is null or when recordKey is 0.
 */
using System;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Common;

namespace LORLANIX.WinRecs
{
	public static class cOperationAuditPurgeChrtMng
	{
        public static void Execute(ICoreControlDetail coreControlDetail, eModuleType moduleType, eModuleID moduleID, long recordKey, eOperation functionAttempt)
        {
            if (coreControlDetail == null || coreControlDetail.User == null || recordKey == 0)
            {
                return;
            }
            // The owner is always System and the success flag is always 1 for rows written through
            // this path.
            cDataAccess.GetInstance().ExecuteStatement(Command(coreControlDetail.User, eModuleOwner.System, moduleType, moduleID, recordKey, 1, functionAttempt));
		}

		private static ICommand Command(IUser user, eModuleOwner moduleOwner, eModuleType moduleType, eModuleID moduleID, long recordKey, int successful, eOperation operation)
		{
			StringBuilder sqlStr = new StringBuilder();

			// The GUID is quoted as a string literal and every other value is written into the
			// text as a number, so the statement has no parameters.
			sqlStr.Append(" insert into [dbo].[AUD_OperationAudit] ([AuditID],[ModuleOwner],[ModuleType],[AppID],[RecordID],[UserID],[Successful],[Operation],[OperationTime]) values ('");
			sqlStr.Append(Guid.NewGuid());
			sqlStr.Append("', ");
			sqlStr.Append((int)moduleOwner);
			sqlStr.Append(", ");
			sqlStr.Append((int)moduleType);
			sqlStr.Append(", ");
			sqlStr.Append((int)moduleID);
			sqlStr.Append(", ");
			sqlStr.Append(recordKey);
			sqlStr.Append(", ");
			sqlStr.Append(user.UserID);
			sqlStr.Append(", ");
			sqlStr.Append(successful);
			sqlStr.Append(", ");
			sqlStr.Append((int)operation);
			// GetDate() stamps the row with the server's clock, not the client's.
			sqlStr.Append(", GetDate()) ");
			
			return new cCommand(eCommandType.TextStatement, sqlStr.ToString());
		}
	} 
}
