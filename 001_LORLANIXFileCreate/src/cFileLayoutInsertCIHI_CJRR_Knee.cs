/*
 * Defines the insert layout for the knee file. It selects qualifying visit records with inline
 * SQL, fetches each record's output text from a stored procedure, and writes one line per record
 * by joining six element columns. After the batch, three SQL commands mark the listed records as
 * file-created, stamp their abstract with the batch year and log a history row. Each command
 * matches records through W3_FileCreateRecordList with layout type 142 and the same institution,
 * year and period parameters.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using System;
using System.Data;
using System.Text;

namespace LORLANIX.FileCreate
{
    public class cFileLayoutInsertCIHI_CJRR_Knee : cFileLayout
    {
        internal cFileLayoutInsertCIHI_CJRR_Knee(eFileCreateType fileCreateType, ICoreController coreController, IModule module, IFileSettings fileSettings) : base(eFileLayoutType.CJRRK_CIHI_Insert, fileCreateType, coreController, module, fileSettings)
        {
            // The element layout comes from the batch year; for years below 2013 the factory
            // returns null, which leaves FileElements null.
            FileElements = cFileElementsCIHI_CJRR_Knee.Execute(FileSettings[eFileSetting.BatchYear]);
        }

        protected override void SetFileSummary()
        {
            PreFileSummary = $"CJRR -Knee (insert): total records in batch: {TotalRecordCount}";
            PostFileSummary = $"CJRR -Knee (insert): final valid records in batch file: {VerifyRecordCount}";
        }

        protected override DataSet GetBatchRecordList() => null;

        protected override string GetBatchRecordListSQL()
        {
            StringBuilder result = new();

            result.Append(" select v.RecordID ");
            // A null IsValid is first replaced by 6133, which falls to the else branch. So null
            // gives 3, 6131 gives 0 and 6132 gives 4. IsCustomValid works the same way: null
            // becomes 6166 and gives 3, 6164 or 6167 give 0, and 6165 gives 4.
            result.Append(" ,(case isnull(s.IsValid, 6133) when 6131 then 0 when 6132 then 4 else 3 end) as IsValid");
            result.Append(" ,(case isnull(s.IsCustomValid, 6166) when 6164 then 0 when 6167 then 0 when 6165 then 4 else 3 end) as IsCustomValid");
            // The inner joins drop any record that lacks a status, visit or patient row, so such
            // records never reach the batch.
            result.Append(" from VH_Record r with (nolock) inner join VH_Status s with (nolock) on r.RecordID = s.RecordID inner join VH_Visit v with (nolock) on r.RecordID = v.RecordID inner join CPI_Record c with (nolock) on r.PatientID = c.RecordID ");
            result.Append(" where (r.IsProfile is null or r.IsProfile = 0) and r.AppType = 50000 ");
            result.Append(" and (r.IsDelete is null or r.IsDelete = 0) ");
            result.Append(" and s.IsCorrect = 6161 ");
            // Only records with IsFileCreate 6151 are listed. CommandStatus later sets them to
            // 6152, so a written record drops out of later list queries while it keeps that value.
            result.Append(" and s.IsFileCreate = 6151 ");
            result.Append(" and v.InstitutionNumber = ");
            // The institution is parsed to an integer before being placed in the text, and both
            // dates go through FormatVarchar. BETWEEN includes both the start date and the end
            // date.
            result.Append(cCommonMethods.ParseInteger(FileSettings[eFileSetting.InstitutionSystem]));
            result.Append(" and v.VisitDate between ");
            result.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateFrom]));
            result.Append(" and ");
            result.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateTo]));
            // Visit date, then chart number, fixes the order of the records in the list.
            result.Append(" order by v.VisitDate, c.ChartNumber ");

            return result.ToString();
        }

        protected override string GetBatchVerifyCountSQL()
        {
            // Only the exact setting "1" skips the verify count and returns an empty query; any
            // other value, including "true", builds the count.
            if (FileSettings[eFileSetting.AllowErrorFile] == "1") return "";

            StringBuilder result = new();

            result.Append(" select count(v.RecordID) ");
            result.Append(" from VH_Record r with (nolock) inner join VH_Status s with (nolock) on r.RecordID = s.RecordID inner join VH_Visit v with (nolock) on r.RecordID = v.RecordID inner join CPI_Record c with (nolock) on r.PatientID = c.RecordID ");
            result.Append(" where (r.IsProfile is null or r.IsProfile = 0) and r.AppType = 50000 ");
            result.Append(" and (r.IsDelete is null or r.IsDelete = 0) ");
            result.Append(" and s.IsCorrect = 6161 ");
            result.Append(" and s.IsFileCreate = 6151 ");
            result.Append(" and v.InstitutionNumber = ");
            result.Append(cCommonMethods.ParseInteger(FileSettings[eFileSetting.InstitutionSystem]));
            result.Append(" and v.VisitDate between ");
            result.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateFrom]));
            result.Append(" and ");
            result.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateTo]));
            // Same filters as the list query, plus this validity test. The explicit null check is
            // needed because s.IsValid != 6131 alone evaluates to unknown for nulls in SQL and
            // would leave those rows out.
            result.Append(" and (s.IsValid is null or s.IsValid != 6131) ");

            return result.ToString();
        }

        protected override string GetBatchGrouperCountSQL() => "";

        protected override DataSet GetBatchFileContent()
        {
            // The procedure receives the raw setting strings. Unlike the list query, the
            // institution is not parsed here; it is passed as is with DbType.Int32.
            ICommand command = CreateCommand(eCommandType.StoredProcedure, "FC_CJRRK_Insert2018", 60);

            command.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 2, FileSettings[eFileSetting.InstitutionSystem]));
            command.Parameters.Include(new cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, FileSettings[eFileSetting.BatchYear]));
            command.Parameters.Include(new cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 2, FileSettings[eFileSetting.BatchPeriod]));
            command.Parameters.Include(new cParameter("@dateFrom", ParameterDirection.Input, DbType.String, 10, FileSettings[eFileSetting.DateFrom]));
            command.Parameters.Include(new cParameter("@dateTo", ParameterDirection.Input, DbType.String, 10, FileSettings[eFileSetting.DateTo]));

            return cDataAccess.GetInstance().RetrieveStatement(command);
        }

        /// <summary>
        /// Empty override: this layout adds no header of its own, because the file class writes the
        /// control header.
        /// </summary>
        protected override void PreProcessFileHeader(cFileRecords fileRecords, int recordCount)
        {
        }

        protected override void CheckBatchRecordLine(long recordID, DataRow content, cFileRecords fileRecords)
        {
            // When BatchVerifyOnly parses as true, no line is written, so a verify run leaves
            // fileRecords unchanged.
            if (cCommonMethods.ParseBoolean(FileSettings[eFileSetting.BatchVerifyOnly])) return;

            StringBuilder sb = new();

            // The six column texts are appended back to back with nothing between them, so any
            // separator between groups has to come from the column values. A DBNull column adds an
            // empty string, and a missing column name makes the DataRow indexer throw.
            sb.Append(content["AbstractElements"].ToString());
            sb.Append(content["FemoralElements"].ToString());
            sb.Append(content["TibialCElements"].ToString());
            sb.Append(content["TibialIElements"].ToString());
            sb.Append(content["PatellarElements"].ToString());
            sb.Append(content["CementElements"].ToString());

            fileRecords.Include(sb.ToString());
        }

        protected override ICommands BatchRecordCommands()
        {
            ICommands result = new cCommands();

            // The commands are listed as status, abstract, then history; all three select their
            // rows through the same W3_FileCreateRecordList filter.
            result.Include(CommandStatus());
            result.Include(CommandAbstract());
            result.Include(CommandFileCreateHistory());

            return result;
        }

        private void IncludeBatchParameters(ICommand command)
        {
            // Shared by all three commands, so these parameter names must match @institution,
            // @batchYear and @batchPeriod in each command's SQL text.
            command.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 2, FileSettings[eFileSetting.InstitutionSystem]));
            command.Parameters.Include(new cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, FileSettings[eFileSetting.BatchYear]));
            command.Parameters.Include(new cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 2, FileSettings[eFileSetting.BatchPeriod]));
        }

        private ICommand CommandStatus()
        {
            StringBuilder sb = new();

            // Style 111 stores the date as text in yyyy/mm/dd form.
            sb.Append(" update s set s.IsFileCreate = 6152, s.FileCreateDate = convert(varchar(10), GETDATE(), 111) ");
            sb.Append(" from [VH_Status] s inner join W3_FileCreateRecordList l on s.RecordID = l.RecordID ");
            sb.Append(" where l.LayoutType = 142 and l.InstitutionNumber = @institution ");
            sb.Append(" and l.BatchYear = @batchYear ");
            sb.Append(" and l.BatchPeriod = @batchPeriod ");

            ICommand command = CreateCommand(eCommandType.TextStatement, sb.ToString(), 60);
            IncludeBatchParameters(command);

            return command;
        }

        private ICommand CommandAbstract()
        {
            StringBuilder sb = new();

            // FiscalSurgeryYear takes the list row's BatchYear rather than a parameter value.
            sb.Append(" update a set a.RecordSubmitObjective = 6031, a.FiscalSurgeryYear = l.BatchYear ");
            sb.Append(" from CJRRK_Abstract a inner join W3_FileCreateRecordList l on a.RecordID = l.RecordID ");
            sb.Append(" where l.LayoutType = 142 and l.InstitutionNumber = @institution ");
            sb.Append(" and l.BatchYear = @batchYear ");
            sb.Append(" and l.BatchPeriod = @batchPeriod ");

            ICommand command = CreateCommand(eCommandType.TextStatement, sb.ToString(), 60);
            IncludeBatchParameters(command);

            return command;
        }

        private ICommand CommandFileCreateHistory()
        {
            StringBuilder sb = new();

            sb.Append(" insert into [VH_FileCreateHistory] ([RecordID],[Type],[ProcessDate],[ProcessTime],[UserID]) ");
            // ProcessTime uses style 14 (hh:mi:ss:mmm) cut to five characters, so 14:05:33:120 is
            // stored as 14:05.
            sb.Append(" select [RecordID], 142, convert(varchar(10), GETDATE(), 111), convert(varchar(5), GETDATE(), 14), @userID ");
            sb.Append(" from W3_FileCreateRecordList where LayoutType = 142 and InstitutionNumber = @institution ");
            sb.Append(" and BatchYear = @batchYear ");
            sb.Append(" and BatchPeriod = @batchPeriod ");

            ICommand command = CreateCommand(eCommandType.TextStatement, sb.ToString(), 60);
            // The user ID comes from the current core controller's user and is the only parameter
            // beyond the shared three.
            command.Parameters.Include(new cParameter("@userID", ParameterDirection.Input, DbType.Int64, 8, CoreController.CoreControlDetail.User.UserID));
            IncludeBatchParameters(command);

            return command;
        }
    }
}
