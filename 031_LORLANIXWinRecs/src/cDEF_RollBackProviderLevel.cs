/*
 * Rolls a provider's letter level back in the PRVDR_Elements key/value rows and records the change
 * in the audit table, all in one batch on the server. The work is done only when the provider's
 * stored CurrentLetter is above zero; otherwise the batch changes nothing. The CurrentLetter,
 * CurrentLevel and LastUpdateDate keys are each updated, or inserted when missing. An audit row
 * then records both new values.
 */
namespace LORLANIX.WinRecs
{
    using System.Text;
    using LORLANIX.ClassInterfaces;
    using LORLANIX.DataAccess;

    internal static class cDEF_RollBackProviderLevel
    {
        #region Business command for cDEF_Information
		internal static void Execute(long ProviderNumber, long Coder, long Level)
		{
			cDataAccess.GetInstance().ExecuteStatement(Command(ProviderNumber, Coder, Level));
		}

		private static ICommand Command(long ProviderNumber, long Coder, long Level)
		{
            StringBuilder strSQL = new StringBuilder();
            // These variables are int, so long arguments outside the int range make the batch
            // fail.
            strSQL.AppendLine("declare @Provider int");
            strSQL.AppendLine("declare @Coder    int");
            strSQL.AppendLine("declare @Level    int");
            strSQL.AppendLine("set @Provider = " + ProviderNumber.ToString());
            strSQL.AppendLine("set @Coder    = " + Coder.ToString());
            strSQL.AppendLine("set @Level    = " + Level.ToString());
            strSQL.AppendLine("declare @OldLevel int");
            strSQL.AppendLine("declare @MaxLevel int");
            strSQL.AppendLine("declare @RollBackLevel    int --PR - 03120");
            // A missing key gives null, which isnull turns into 0. A provider with no
            // CurrentLetter row is therefore left unchanged.
            strSQL.AppendLine("set @OldLevel = isnull(dbo.ConvertToNumber((select top 1 KeyValue from PRVDR_Elements where RecordID = @Provider and KeyCode = 'CurrentLetter')), 0)");
            strSQL.AppendLine("set @MaxLevel = isnull(dbo.ConvertToNumber((select top 1 KeyValue from PRVDR_Elements where RecordID = @Provider and KeyCode = 'MaxLetter')), 0)");
            strSQL.AppendLine("if (@OldLevel > 0)");
            strSQL.AppendLine("begin");
            // Worked example: OldLevel 2, MaxLevel 5 and Level 3 give a RollBackLevel of 3 and a
            // letter level of 1, since OldLevel + 1 equals 3. The cap then lowers RollBackLevel to
            // 2. With OldLevel 4, MaxLevel 5 and Level 5, Level first drops to 4, then the letter
            // level becomes 3 and RollBackLevel stays 4.
            strSQL.AppendLine("    if @MaxLevel = @Level set @Level = @Level - 1");
            strSQL.AppendLine("    set @RollBackLevel = @Level --PR - 03120");
            // A level of zero or less gives 0.
            strSQL.AppendLine("    set @Level = (case when isnull(@Level, 0) <= 0 then 0");
            strSQL.AppendLine("                       when @OldLevel + 1 = @Level then @OldLevel - 1");
            strSQL.AppendLine("                       else @Level - 1");
            strSQL.AppendLine("                  end)");
            strSQL.AppendLine("    if @RollBackLevel > (@Level + 1) set @RollBackLevel = @Level + 1");
            // Each key is updated first and inserted only when @@ROWCOUNT shows no row was
            // changed. The check must come right after its update.
            strSQL.AppendLine("    Update PRVDR_Elements  ");
            strSQL.AppendLine("    set KeyValue = @Level");
            strSQL.AppendLine("    where RecordID = @Provider and KeyCode = 'CurrentLetter'");
            strSQL.AppendLine("    If @@ROWCOUNT = 0");
            strSQL.AppendLine("        Insert into dbo.PRVDR_Elements(RecordID, KeyCode, KeyValue) ");
            strSQL.AppendLine("        values(@Provider, 'CurrentLetter', @Level)");
            strSQL.AppendLine("    Update PRVDR_Elements  ");
            strSQL.AppendLine("    set KeyValue = @RollBackLevel");
            strSQL.AppendLine("    where RecordID = @Provider and KeyCode = 'CurrentLevel'");
            strSQL.AppendLine("    If @@ROWCOUNT = 0");
            strSQL.AppendLine("        Insert into dbo.PRVDR_Elements(RecordID, KeyCode, KeyValue) ");
            strSQL.AppendLine("        values(@Provider, 'CurrentLevel', @RollBackLevel)");
            strSQL.AppendLine("    Update PRVDR_Elements  ");
            // Style 120 stores the date and time as text in yyyy-mm-dd hh:mi:ss form.
            strSQL.AppendLine("    set KeyValue = CONVERT(varchar(50), getdate(), 120)");
            strSQL.AppendLine("    where RecordID = @Provider and KeyCode = 'LastUpdateDate'");
            strSQL.AppendLine("    If @@ROWCOUNT = 0");
            strSQL.AppendLine("        Insert into dbo.PRVDR_Elements(RecordID, KeyCode, KeyValue) ");
            strSQL.AppendLine("        select @Provider, 'LastUpdateDate', CONVERT(varchar(50), getdate(), 120)");
            strSQL.AppendLine("            ");
            strSQL.AppendLine("    Insert into dbo.AUD_OperationAudit(AuditID, ModuleOwner, ModuleType, AppID, RecordID, UserID, Successful, Operation, OperationTime, OperationT)");
            // The audit text shows the level rolled back to and the resulting letter level.
            strSQL.AppendLine("    select NEWID(),11,1, -1, @Provider, @Coder, 1, 8, GETDATE(), 'Rollback to Level ' + cast(@RollBackLevel as varchar(10)) + ' - Last Letter to ' + CONVERT(varchar(10), @Level) ");
            strSQL.AppendLine("end");
            ICommand cmd = new cCommand(eCommandType.TextStatement, strSQL.ToString());
			return cmd;
		}
        #endregion
    }
}
