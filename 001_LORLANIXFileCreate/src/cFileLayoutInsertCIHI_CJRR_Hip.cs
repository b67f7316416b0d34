/*
 * Builds the insert batch file for CJRR hip records. SQL selects records for one institution and
 * visit-date range whose status flags are IsCorrect 5161 and IsFileCreate 5151. The
 * FC_CJRRH_Insert2018 procedure returns the content, and each returned row is joined into one file
 * line. The class plugs into cFileLayout by overriding its hooks and reads every filter from
 * FileSettings. BatchRecordCommands returns three statements that update status, update the
 * abstract and log history for the rows in W3_FileCreateRecordList under layout type 145. Setting
 * IsFileCreate to 5152 moves a record out of this query's reach and into the IsFileCreate filter
 * of the update layout.
 */
namespace LORLANIX.FileCreate
{
    using System;
    using System.Data;
    using System.Text;

    using LORLANIX.ClassInterfaces;
    using LORLANIX.DataAccess;
    using LORLANIX.Common;

    public class cFileLayoutInsertCIHI_CJRR_Hip : cFileLayout
    {
        /// <summary>
        /// Fixes the layout type to the CJRR hip insert layout and loads the element definitions
        /// for the configured batch year, read from FileSettings after the base constructor has
        /// run.
        /// </summary>
        internal cFileLayoutInsertCIHI_CJRR_Hip(
            eFileCreateType fileCreateType,
            ICoreController coreController,
            IModule module,
            IFileSettings fileSettings) : base(
                eFileLayoutType.CJRRH_CIHI_Insert,
                fileCreateType,
                coreController,
                module,
                fileSettings)
        {
            FileElements = cFileElementsCIHI_CJRR_Hip.Execute(FileSettings[eFileSetting.BatchYear]);
        }

        protected override void SetFileSummary()
        {
            // Both texts read TotalRecordCount and VerifyRecordCount at the time SetFileSummary is
            // called, so they show whatever the base holds then.
            PreFileSummary = $"CJRR -Hip (insert): total records in batch: {TotalRecordCount}";
            PostFileSummary = $"CJRR -Hip (insert): final valid records in batch file: {VerifyRecordCount}";
        }

        protected override DataSet GetBatchRecordList()
        {
            // Always returns null; the selection for this layout is expressed in
            // GetBatchRecordListSQL.
            return null;
        }

        protected override string GetBatchRecordListSQL()
        {
            StringBuilder queryCommandText = new StringBuilder();
            queryCommandText.Append(" select v.RecordID ");
            // Maps the status code to a number: 5131 gives 0, 5132 gives 4, and anything else
            // gives 3, including null, which is replaced by 5133.
            queryCommandText.Append(" ,(case isnull(s.IsValid, 5133) when 5131 then 0 when 5132 then 4 else 3 end) as IsValid");
            // Same kind of mapping for the custom check: 5164 and 5167 both give 0, 5165 gives 4,
            // and null (replaced by 5166) or any other code gives 3.
            queryCommandText.Append(" ,(case isnull(s.IsCustomValid, 5166) when 5164 then 0 when 5167 then 0 when 5165 then 4 else 3 end) as IsCustomValid");
            // The inner joins drop records that lack a status, visit or CPI_Record patient row.
            // The nolock hints read without shared locks, so uncommitted changes can be seen.
            queryCommandText.Append(" from VH_Record r with (nolock) inner join VH_Status s with (nolock) on r.RecordID = s.RecordID inner join VH_Visit v with (nolock) on r.RecordID = v.RecordID inner join CPI_Record c with (nolock) on r.PatientID = c.RecordID ");
            // A null IsProfile or IsDelete counts as 0, so only rows explicitly flagged 1 or
            // higher are excluded.
            queryCommandText.Append(" where (r.IsProfile is null or r.IsProfile = 0) and r.AppType = 40000 ");
            queryCommandText.Append(" and (r.IsDelete is null or r.IsDelete = 0) ");
            queryCommandText.Append(" and s.IsCorrect = 5161 ");//no existisng error flag
            queryCommandText.Append(" and s.IsFileCreate = 5151 ");//ready to be processed
            queryCommandText.Append(" and v.InstitutionNumber = ");//same institution
            // The institution and the date bounds go into the text through FormatVarchar, not as
            // parameters. This where clause must stay identical to the one in
            // GetBatchVerifyCountSQL, or the verify count stops being a subset of this list.
            queryCommandText.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.InstitutionSystem]));
            // BETWEEN includes both DateFrom and DateTo.
            queryCommandText.Append(" and v.VisitDate between ");//same year
            queryCommandText.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateFrom]));
            queryCommandText.Append(" and ");
            queryCommandText.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateTo]));
            // Ordering by visit date, then chart number, fixes the sequence of records in the
            // list.
            queryCommandText.Append(" order by v.VisitDate, c.ChartNumber ");
            return queryCommandText.ToString();
        }

        protected override string GetBatchVerifyCountSQL()
        {
            // Only the exact string "1" skips the count; any other value, including null, builds
            // it.
            if (FileSettings[eFileSetting.AllowErrorFile] == "1")
            {
                return "";//if include errors then all records will appear 
            }
            //count all records that will not show on file create - invalid records
            StringBuilder sbSQL = new StringBuilder();
            sbSQL.Append(" select count(v.RecordID) ");
            sbSQL.Append(" from VH_Record r with (nolock) inner join VH_Status s with (nolock) on r.RecordID = s.RecordID inner join VH_Visit v with (nolock) on r.RecordID = v.RecordID inner join CPI_Record c with (nolock) on r.PatientID = c.RecordID ");
            sbSQL.Append(" where (r.IsProfile is null or r.IsProfile = 0) and r.AppType = 40000 ");
            sbSQL.Append(" and (r.IsDelete is null or r.IsDelete = 0) ");
            sbSQL.Append(" and s.IsCorrect = 5161 ");//no existisng error flag
            sbSQL.Append(" and s.IsFileCreate = 5151 ");//ready to be processed
            sbSQL.Append(" and v.InstitutionNumber = ");//same institution
            sbSQL.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.InstitutionSystem]));
            sbSQL.Append(" and v.VisitDate between ");//same year
            sbSQL.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateFrom]));
            sbSQL.Append(" and ");
            sbSQL.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateTo]));
            // This is the list query's filter plus one test. It counts rows whose IsValid is null
            // or not 5131, which are exactly the rows the list query maps to 3 or 4 instead of 0.
            sbSQL.Append(" and (s.IsValid is null or s.IsValid != 5131) ");//is not valid, errors will block the record to file create
            return sbSQL.ToString();
        }

        protected override string GetBatchGrouperCountSQL()
        {
            // This layout has no grouper count, so an empty string is returned.
            return "";
        }

        protected override DataSet GetBatchFileContent()
        {
            // The procedure receives the institution, batch year and period, plus the same date
            // range the list query uses.
            ICommand command = CreateCommand(eCommandType.StoredProcedure, "FC_CJRRH_Insert2018", 60);
            // The declared sizes are 2 for the institution, 4 for the year, 2 for the period and
            // 10 for each date. IncludeBatchParameters repeats the first three exactly.
            command.Parameters.Include(new cParameter("@institution", System.Data.ParameterDirection.Input, System.Data.DbType.Int32, 2, FileSettings[eFileSetting.InstitutionSystem]));
            command.Parameters.Include(new cParameter("@batchYear", System.Data.ParameterDirection.Input, System.Data.DbType.String, 4, FileSettings[eFileSetting.BatchYear]));
            command.Parameters.Include(new cParameter("@batchPeriod", System.Data.ParameterDirection.Input, System.Data.DbType.String, 2, FileSettings[eFileSetting.BatchPeriod]));
            command.Parameters.Include(new cParameter("@dateFrom", System.Data.ParameterDirection.Input, System.Data.DbType.String, 10, FileSettings[eFileSetting.DateFrom]));
            command.Parameters.Include(new cParameter("@dateTo", System.Data.ParameterDirection.Input, System.Data.DbType.String, 10, FileSettings[eFileSetting.DateTo]));
            return cDataAccess.GetInstance().RetrieveStatement(command);
        }

        protected override void PreProcessFileHeader(cFileRecords fileRecords, int recordCount)
        {
            //no header required
        }
        
        protected override void CheckBatchRecordLine(long recordID, DataRow content, cFileRecords fileRecords)
        {
            // When BatchVerifyOnly parses as true, no line is stored, so a verify-only run adds no
            // file lines.
            if (cCommonMethods.ParseBoolean(FileSettings[eFileSetting.BatchVerifyOnly]))
            {
                return;//no updates for pass1
            }
            //concatenate required lines together
            StringBuilder recordLine = new StringBuilder();
            // The six segments are appended in a fixed order, and that order defines the line
            // layout. A DBNull column becomes an empty string through ToString and adds nothing.
            recordLine.Append(content["AbstractElements"].ToString());
            recordLine.Append(content["FemoralCElements"].ToString()); 
            recordLine.Append(content["FemoralHElements"].ToString());
            recordLine.Append(content["AcetabularCElements"].ToString());
            recordLine.Append(content["AcetabularIElements"].ToString());
            recordLine.Append(content["CementElements"].ToString());
            //store record line content
            fileRecords.Include(recordLine.ToString());
            //failures on the record line would be found during processing look ups, else records are valid
        }

        protected override ICommands BatchRecordCommands()
        {
            // All three statements pick rows from W3_FileCreateRecordList by layout 145,
            // institution, year and period. None of them changes that table, so each acts on the
            // same record set whatever the order.
            cCommands commands = new cCommands();
            //update file create status
            commands.Include(CommandStatus());
            //update abstract to submitted to CIHI (i.e. final submit)
            commands.Include(CommandAbstract());
            //file create history
            commands.Include(CommandFileCreateHistory());
            return commands;
        }

        private ICommand CommandStatus()
        {
            StringBuilder sbSQL = new StringBuilder();
            // Style 111 writes the date as yyyy/mm/dd. The value 5152 stops this layout's own
            // query, which needs 5151, from picking the record again, and it is the value the
            // update layout requires.
            sbSQL.Append(" update s set s.IsFileCreate = 5152, s.FileCreateDate = convert(varchar(10), GETDATE(), 111) ");
            sbSQL.Append(" from [VH_Status] s inner join W3_FileCreateRecordList l on s.RecordID = l.RecordID ");
            sbSQL.Append(" where l.LayoutType = 145 and l.InstitutionNumber = @institution ");
            sbSQL.Append(" and l.BatchYear = @batchYear ");
            sbSQL.Append(" and l.BatchPeriod = @batchPeriod ");
            ICommand command = CreateCommand(eCommandType.TextStatement, sbSQL.ToString(), 60);
            IncludeBatchParameters(command);
            return command;
        }

        private ICommand CommandAbstract()
        {
            StringBuilder sbSQL = new StringBuilder();
            // Every listed record gets submit objective 5031, and its fiscal surgery year is set
            // from the batch year stored on its list row.
            sbSQL.Append(" update a set a.RecordSubmitObjective = 5031");
            sbSQL.Append(", a.FiscalSurgeryYear = l.BatchYear ");//this is a known CIHI reporting year.
            sbSQL.Append(" from CJRRK_Abstract a inner join W3_FileCreateRecordList l on a.RecordID = l.RecordID ");
            sbSQL.Append(" where l.LayoutType = 145 and l.InstitutionNumber = @institution ");
            sbSQL.Append(" and l.BatchYear = @batchYear ");
            sbSQL.Append(" and l.BatchPeriod = @batchPeriod ");
            ICommand command = CreateCommand(eCommandType.TextStatement, sbSQL.ToString(), 60);
            IncludeBatchParameters(command);
            return command;
        }

        private ICommand CommandFileCreateHistory()
        {
            StringBuilder sbSQL = new StringBuilder();
            sbSQL.Append(" insert into [VH_FileCreateHistory] ([RecordID],[Type],[ProcessDate],[ProcessTime],[UserID]) ");
            // The process date uses style 111. Style 14 gives hh:mi:ss:mmm, and varchar(5) keeps
            // only hh:mi. The type 145 matches the list filter below.
            sbSQL.Append(" select [RecordID], 145, convert(varchar(10), GETDATE(), 111), convert(varchar(5), GETDATE(), 14), ");
            // The current user's ID is written straight into the statement text as the last
            // selected column, not passed as a parameter.
            sbSQL.Append(CoreController.CoreControlDetail.User.UserID);
            sbSQL.Append(" from W3_FileCreateRecordList where LayoutType = 145 and InstitutionNumber = @institution ");
            sbSQL.Append(" and BatchYear = @batchYear ");
            sbSQL.Append(" and BatchPeriod = @batchPeriod ");
            ICommand command = CreateCommand(eCommandType.TextStatement, sbSQL.ToString(), 60);
            IncludeBatchParameters(command);
            return command;
        }

        private void IncludeBatchParameters(ICommand command)
        {
            // Supplies the @institution, @batchYear and @batchPeriod placeholders that all three
            // text statements use. Each command needs its own call, because the parameters are
            // added to that command only.
            command.Parameters.Include(new cParameter("@institution", System.Data.ParameterDirection.Input, System.Data.DbType.Int32, 2, FileSettings[eFileSetting.InstitutionSystem]));
            command.Parameters.Include(new cParameter("@batchYear", System.Data.ParameterDirection.Input, System.Data.DbType.String, 4, FileSettings[eFileSetting.BatchYear]));
            command.Parameters.Include(new cParameter("@batchPeriod", System.Data.ParameterDirection.Input, System.Data.DbType.String, 2, FileSettings[eFileSetting.BatchPeriod]));
        }
    }
}
