/*
 * Marks one activity detail of a deficiency record as finished and, when no open detail is left on
 * that record, closes the record itself and writes audit rows. Execute hands the batch from
 * Command to the shared cDataAccess instance and returns nothing. Both updates run on the server
 * in one batch and take one end date, so the detail and the header get the same EndDate.
 */
namespace LORLANIX.WinRecs
{
    using LORLANIX.ClassInterfaces;
    using LORLANIX.DataAccess;
    using System.Text;

    internal static class cDEF_BatchComplete
    {
        #region Business command for cDEF_Information
		internal static void Execute(long RecordID, long DetailID, long UserID)
		{
			cDataAccess.GetInstance().ExecuteStatement(Command(RecordID, DetailID, UserID));
		}

		private static ICommand Command(long RecordID, long DetailID, long UserID)
		{
            StringBuilder strSQL = new StringBuilder();
            strSQL.AppendLine("declare @DefEndDate  varchar(20) ");
            // Style 111 gives the date alone with no time, so the later datediff calls count whole
            // calendar days. For example, a StartDate three days before today gives 3.
            strSQL.AppendLine("set @DefEndDate = convert(varchar(20), getdate(), 111) ");
            strSQL.AppendLine("Update dbo.DEF_Activity ");
            strSQL.AppendLine("set [Status] = 8, ");
            strSQL.AppendLine("    EndDate = @DefEndDate, ");
            // The detail's DefDays is the plain elapsed day count, with no hold, manual or
            // vacation deductions, unlike the header below.
            strSQL.AppendLine("    DefDays = datediff(day, cast(StartDate as datetime), cast(@DefEndDate as datetime)), ");
            strSQL.AppendLine("    CompletedBy = " + UserID.ToString());
            strSQL.AppendLine("where RecordID = " + RecordID.ToString() + " and DetailNumber = " + DetailID.ToString() + " ");
            // This check runs after the detail update, so the detail just changed is judged by its
            // new status 8. Any other detail on the record whose status ValidateCode is not C or X
            // keeps the header open, and the audit inserts are skipped.
            strSQL.AppendLine("if not exists (select top 1 DetailNumber from dbo.Def_Activity A ");
            strSQL.AppendLine("        inner join dbo.LU_DEF_Status S on A.[Status] = S.RecordID ");
            strSQL.AppendLine("        where A.RecordID = " + RecordID.ToString() + " and S.ValidateCode not in ('C', 'X')) ");
            strSQL.AppendLine("begin ");
            strSQL.AppendLine("    Update dbo.DEF_Information ");
            strSQL.AppendLine("    set [Status] = 8, ");
            strSQL.AppendLine("        EndDate = @DefEndDate, ");
            // Null hold, manual or vacation counts are taken as zero. For example, 20 elapsed days
            // with 3 hold, null manual and 2 vacation gives 15.
            strSQL.AppendLine("        DefDays = datediff(day, cast(StartDate as datetime), cast(@DefEndDate as datetime)) - (isnull(HoldDays, 0) + isnull(ManualDays, 0) + isnull(VacationDays, 0)) ");
            strSQL.AppendLine("    where RecordID = " + RecordID.ToString() + " ");
            // Both audit rows are written only inside the begin block, so they appear only when
            // the header is closed.
            strSQL.AppendLine("	insert dbo.AUD_OperationAudit(AuditID, ModuleOwner, ModuleType, AppID, RecordID, UserID, Successful, Operation, OperationTime, OperationT) ");
            strSQL.AppendLine("    select NEWID(),11,1, 2070000, " + RecordID.ToString() + ", " + UserID.ToString() + ", 1, 4, GETDATE(), null ");
            strSQL.AppendLine("	insert dbo.AUD_RecordUpdateHistory(ModuleOwner, ModuleType, AppID, RecordID, UserID, OperationTime) ");
            strSQL.AppendLine("    select 11,1, 2070000, " + RecordID.ToString() + ", " + UserID.ToString() + ", GETDATE()");
            strSQL.AppendLine("end ");
            ICommand cmd = new cCommand(eCommandType.TextStatement, strSQL.ToString());
            return cmd;
		}
        #endregion
    }
}
