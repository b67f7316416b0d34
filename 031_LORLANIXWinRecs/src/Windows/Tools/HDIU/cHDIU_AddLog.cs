/*
 * Writes audit rows into dbo.AUD_HDIU_Log that summarise a work table after an import, one row per
 * institution and batch. Command builds an insert ... select. Its inner query groups the work
 * table by InstitutionNumber, BatchYear and BatchPeriod and counts total, matched, unmatched and
 * duplicate rows. The outer select adds the caller's user, file, data type, method year and timing
 * strings as constants. Execute runs the statement through the shared data access instance.
 */
using System;
using System.Text;
using LORLANIX.ClassInterfaces;


namespace LORLANIX.WinRecs.Windows.Tools.HDIU
{
    /// <summary>
    /// class to write the import log entry
    /// </summary>
    internal static class cHDIU_AddLog
    {
        /// <summary>
        /// Execute command
        /// </summary>
        public static bool Execute(string TableName, long UserID, string FilePath, string FileName, string DataType, int MethodYear, 
            string ImportStartTime, string ImportEndTime, string SaveStartTime, string SaveEndTime)
        {
            bool blnSaved = false;
            try
            {
                // Command runs inside the try, so a null FilePath or FileName throws there and is
                // caught, like any database error.
                LORLANIX.DataAccess.cDataAccess.GetInstance().ExecuteStatement(Command(TableName, UserID, FilePath, FileName, DataType, MethodYear,
                    ImportStartTime, ImportEndTime, SaveStartTime, SaveEndTime));
            }
            catch
            {
                blnSaved = true;
            }

            return blnSaved;
        }
        /// <summary>
        /// build statement to execute
        /// </summary>
        private static ICommand Command(string TableName, long UserID, string FilePath, string FileName, string DataType, int MethodYear,
            string ImportStartTime, string ImportEndTime, string SaveStartTime, string SaveEndTime)
        {
            StringBuilder sb = new StringBuilder();

            // The insert columns are matched by position, so the select below must list its values
            // in this order. BatchYear therefore lands in FiscalYear, and aliases such as Coder
            // are only labels for UserID.
            sb.AppendLine("insert into [dbo].[AUD_HDIU_Log](UserID, FilePath, FileName, DataType, TotalRecords, Matched, NoneMatched, DuplicateMatch, ");
            sb.AppendLine("InstitutionNumber, MethodYear, FiscalYear, BatchPeriod, ImportStartTime, ImportEndTime, SaveStartTime, SaveEndTime)");
            sb.AppendLine($"select Coder = {UserID.ToString()}, ");
            sb.AppendLine($"    FilePath = '{FilePath.Replace("'", "''")}', ");
            sb.AppendLine($"    FileName = '{FileName.Replace("'", "''")}', ");
            sb.AppendLine($"    DataType = '{DataType?.Replace("'", "''")}', ");
            sb.AppendLine("    z.Total, ");
            sb.AppendLine("    z.Matched, z.NoneMatched, z.DuplicateMatch, z.InstitutionNumber, ");
            sb.AppendLine($"    MethodYear = {MethodYear.ToString()}, ");
            sb.AppendLine("    BatchYear, BatchPeriod, ");
            sb.AppendLine($"    ImportStartTime = '{ImportStartTime?.Replace("'", "''")}', ");
            sb.AppendLine($"    ImportEndTime = '{ImportEndTime?.Replace("'", "''")}', ");
            sb.AppendLine($"    SaveStartTime = '{SaveStartTime?.Replace("'", "''")}', ");
            sb.AppendLine($"    SaveEndTime = '{SaveEndTime?.Replace("'", "''")}' ");
            sb.AppendLine("from ");
            sb.AppendLine("(select InstitutionNumber, BatchYear, BatchPeriod, ");
            sb.AppendLine("    Total = count(*), ");
            // A row counts as matched when AbstractID is set. Unmatched rows are split by
            // ErrorMessage: those starting with Duplicate go to DuplicateMatch, and the rest,
            // including a null message via isnull, go to NoneMatched. Example: 10 rows, 7 with an
            // AbstractID, 2 with 'Duplicate key' and 1 with no message give Total 10, Matched 7,
            // NoneMatched 1, DuplicateMatch 2.
            sb.AppendLine("    Matched = sum((case when AbstractID is null then 0 else 1 end)), ");
            sb.AppendLine("    NoneMatched = sum((case when AbstractID is null and isnull(ErrorMessage, '') not Like 'Duplicate%' then 1 else 0 end)), ");
            sb.AppendLine("    DuplicateMatch = sum((case when AbstractID is null and ErrorMessage Like 'Duplicate%' then 1 else 0 end)) ");
            // TableName is inserted as written, without brackets. An empty work table yields no
            // groups, so no log row is inserted.
            sb.AppendLine($"from {TableName}    ");
            sb.AppendLine("group by InstitutionNumber, BatchYear, BatchPeriod) z ");

            return new LORLANIX.DataAccess.cCommand(LORLANIX.ClassInterfaces.eCommandType.TextStatement, sb.ToString(), "");
        }        

    }
}
