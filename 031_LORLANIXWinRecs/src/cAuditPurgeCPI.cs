/*
 * Records the purge of a CPI record in AUD_Purge, combining the record's delete reason and its
 * latest matching audit entry with caller values. Execute builds the INSERT...SELECT through
 * Command and runs it once. The source is a comma join of two single-row subqueries, so nothing is
 * inserted when either CPI_Record or the audit query has no row. The statement has to run before
 * cPurgeCPI deletes the CPI_Record row.
 */
using System;
using System.Data;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Common;

namespace LORLANIX.WinRecs
{
	public static class cAuditPurgeCPI
	{
		public static void Execute(string dateformat, long userID, string coderNo, long recordID, string hospLink, string chartNo, string patName, string delCoder, string delDate, string delTime, string deleteReason)
		{
			cDataAccess.GetInstance().ExecuteStatement(Command(dateformat, userID, coderNo, recordID, hospLink, chartNo, patName, delCoder, delDate, delTime, deleteReason));
		}

		private static ICommand Command(string dateformat, long userID, string coderNo, long recordID, string hospLink, string chartNo, string patName, string delCoder, string delDate, string delTime, string deleteReason)
		{
			StringBuilder sqlStr = new StringBuilder();
			sqlStr.Append(" insert into [AUD_Purge] ");
			sqlStr.Append(" ([ModuleType],[AppID],[RecordID],[ChartNumber],[FullName] ");
			sqlStr.AppendLine(" ,[DeleteUserID],[DeleteCoder],[DeleteDate],[DeleteTime],[PurgeUserID],[PurgeCoder],[PurgeDate],[PurgeTime],[DeleteReason]) ");
			// ModuleType and AppID are filled with the constant 1 instead of being read from the
			// record.
			sqlStr.Append(" select AppType = 1, AppID = 1, r.RecordID, ");
			sqlStr.Append("@chartNo");
			sqlStr.Append(",");
			sqlStr.Append("@patName");
			// UserID from the newest audit row fills DeleteUserID, and @delCoder then fills
			// DeleteCoder.
			sqlStr.Append(", a.UserID,");
			sqlStr.Append("@delCoder");
			sqlStr.Append(",");
			//build here the delete date and time
			sqlStr.Append("a.OperationTime,a.OperationTime,");
			sqlStr.Append(userID);
			sqlStr.Append(",");
			sqlStr.Append("@coderNo");
			// PurgeDate and PurgeTime both take the server's current time.
			sqlStr.Append(", getdate(), getdate()");
			sqlStr.AppendLine(",r.deleteReason");
            sqlStr.AppendLine($"from (select top 1 * from CPI_Record where RecordID = {recordID}) r, ");
            // ModuleType = 1 here matches the constant written into the ModuleType column above.
            sqlStr.AppendLine($"(select top 1 * from AUD_OperationAudit where RecordID = {recordID} and ModuleType = 1 and Operation = 5 order by OperationTime desc) a");

			ICommand command = new cCommand(eCommandType.ParameterizedQuery, sqlStr.ToString());
			command.Parameters.Include(new cParameter("@chartNo", DbType.String, 0, VarcharValue(chartNo)));
			// The name is limited to 100 characters here, against 50 in cAuditPurgeCJRRK.
			command.Parameters.Include(new cParameter("@patName", DbType.String, 0, VarcharValue(cCommonMethods.Left(patName, 100))));
			command.Parameters.Include(new cParameter("@delCoder", DbType.String, 0, VarcharValue(cCommonMethods.Left(delCoder, 50))));
			command.Parameters.Include(new cParameter("@coderNo", DbType.String, 0, VarcharValue(cCommonMethods.Left(coderNo, 50))));

			return command;
			
		}

		/// <summary>
		/// Turns null into DBNull.Value so the parameter is sent as SQL NULL.
		/// </summary>
		private static object VarcharValue(string value)
		{
			return (object)value ?? DBNull.Value;
		}
	}
}
