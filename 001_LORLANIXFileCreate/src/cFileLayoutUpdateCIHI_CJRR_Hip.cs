/*
 * Builds the update batch file for CJRR hip records that have already been through file create.
 * The selection requires IsCorrect 5162 and IsFileCreate 5152, the value the insert layout writes.
 * Content comes from the FC_CJRRH_Update2018 procedure, and each row becomes one line of six
 * concatenated segments. BatchRecordCommands covers the rows in W3_FileCreateRecordList under
 * layout type 146: it sets IsCorrect to 5163, sets the abstract objective to 5032 and adds history
 * rows. Because IsCorrect becomes 5163, the record leaves this layout's filter and is not
 * reselected for the same range.
 */
namespace LORLANIX.FileCreate
{
    using System;
    using System.Data;
    using System.Text;

    using LORLANIX.ClassInterfaces;
    using LORLANIX.DataAccess;
    using LORLANIX.Common;

    public class cFileLayoutUpdateCIHI_CJRR_Hip : cFileLayout
    {
        /// <summary>
        /// Fixes the layout type to the CJRR hip update layout and loads the same element
        /// definitions the insert layout uses, chosen by the batch year in FileSettings.
        /// </summary>
        internal cFileLayoutUpdateCIHI_CJRR_Hip(
            eFileCreateType fileCreateType,
            ICoreController coreController,
            IModule module,
            IFileSettings fileSettings) : base(
                eFileLayoutType.CJRRH_CIHI_Update,
                fileCreateType,
                coreController,
                module,
                fileSettings)
        {
            FileElements = cFileElementsCIHI_CJRR_Hip.Execute(FileSettings[eFileSetting.BatchYear]);
        }

        protected override void SetFileSummary()
        {
            // The counts are read when SetFileSummary runs, so the texts reflect the base values
            // at that moment.
            PreFileSummary = $"CJRR -Hip (update): total records in batch: {TotalRecordCount}";
            PostFileSummary = $"CJRR -Hip (update): final valid records in batch file: {VerifyRecordCount}";
        }

        protected override DataSet GetBatchRecordList()
        {
            // Always returns null; this layout's selection comes from GetBatchRecordListSQL.
            return null;
        }

        protected override string GetBatchRecordListSQL()
        {
            StringBuilder queryCommandText = new StringBuilder();
            queryCommandText.Append(" select v.RecordID ");
            // 5131 maps to 0 and 5132 to 4; null becomes 5133, and it and every other code map to
            // 3.
            queryCommandText.Append(" ,(case isnull(s.IsValid, 5133) when 5131 then 0 when 5132 then 4 else 3 end) as IsValid");
            // 5164 and 5167 map to 0 and 5165 to 4; null becomes 5166, and it and any other code
            // map to 3.
            queryCommandText.Append(" ,(case isnull(s.IsCustomValid, 5166) when 5164 then 0 when 5167 then 0 when 5165 then 4 else 3 end) as IsCustomValid");
            // Records missing a status, visit or CPI_Record patient row are dropped by the inner
            // joins. The nolock hints allow uncommitted reads.
            queryCommandText.Append(" from VH_Record r with (nolock) inner join VH_Status s with (nolock) on r.RecordID = s.RecordID inner join VH_Visit v with (nolock) on r.RecordID = v.RecordID inner join CPI_Record c with (nolock) on r.PatientID = c.RecordID ");
            queryCommandText.Append(" where (r.IsProfile is null or r.IsProfile = 0) and r.AppType = 40000 ");
            queryCommandText.Append(" and (r.IsDelete is null or r.IsDelete = 0) ");
            // Unlike the insert layout, this needs IsCorrect 5162 and IsFileCreate 5152, so only
            // records that the insert commands have already moved to 5152 can qualify.
            queryCommandText.Append(" and s.IsCorrect = 5162 ");
            queryCommandText.Append(" and s.IsFileCreate = 5152 ");
            queryCommandText.Append(" and v.InstitutionNumber = ");//same institution
            // The institution and the dates are embedded through FormatVarchar. The where clause
            // must match GetBatchVerifyCountSQL so that the count stays a subset of this list.
            queryCommandText.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.InstitutionSystem]));
            queryCommandText.Append(" and v.VisitDate between ");//same year
            queryCommandText.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateFrom]));
            queryCommandText.Append(" and ");
            queryCommandText.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateTo]));
            // Records are listed by visit date, then chart number; both ends of the date range are
            // inclusive.
            queryCommandText.Append(" order by v.VisitDate, c.ChartNumber ");
            return queryCommandText.ToString();
        }

        protected override string GetBatchVerifyCountSQL()
        {
            // Any value other than the exact string "1", null included, builds the count query.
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
            sbSQL.Append(" and s.IsCorrect = 5162 ");
            sbSQL.Append(" and s.IsFileCreate = 5152 ");
            sbSQL.Append(" and v.InstitutionNumber = ");//same institution
            sbSQL.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.InstitutionSystem]));
            sbSQL.Append(" and v.VisitDate between ");//same year
            sbSQL.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateFrom]));
            sbSQL.Append(" and ");
            sbSQL.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateTo]));
            // Identical to the list filter except for this test, which counts the rows the list
            // query maps to 3 or 4 because their IsValid is null or not 5131.
            sbSQL.Append(" and (s.IsValid is null or s.IsValid != 5131) ");//is not valid, errors will block the record to file create
            return sbSQL.ToString();
        }

        protected override string GetBatchGrouperCountSQL()
        {
            // There is no grouper count for this layout.
            return "";
        }

        protected override DataSet GetBatchFileContent()
        {
            // Same parameters as the insert layout, but they go to FC_CJRRH_Update2018.
            ICommand command = CreateCommand(eCommandType.StoredProcedure, "FC_CJRRH_Update2018", 60);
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
            // A verify-only run stores no line for the record.
            if (cCommonMethods.ParseBoolean(FileSettings[eFileSetting.BatchVerifyOnly]))
            {
                return;//no updates for pass1
            }
            //concatenate required lines together
            StringBuilder recordLine = new StringBuilder();
            // The segment order here sets the line layout, and it matches the insert layout. A
            // DBNull column contributes an empty string.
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
            // The three statements share the list filter on layout 146 with the same institution,
            // year and period, and none of them writes to W3_FileCreateRecordList, so they all see
            // the same rows.
            cCommands commands = new cCommands();
            //update file create status
            commands.Include(CommandStatus());
            //update abstract submit objective
            commands.Include(CommandAbstract());
            //file create history
            commands.Include(CommandFileCreateHistory());
            return commands;
        }

        private ICommand CommandStatus()
        {
            StringBuilder sbSQL = new StringBuilder();
            // Here IsCorrect is set to 5163 and IsFileCreate is left unchanged. The new value no
            // longer matches the 5162 filter above, and the date is stored in style 111
            // (yyyy/mm/dd).
            sbSQL.Append(" update s set s.IsCorrect = 5163, s.FileCreateDate = convert(varchar(10), GETDATE(), 111) ");
            sbSQL.Append(" from [VH_Status] s inner join W3_FileCreateRecordList l on s.RecordID = l.RecordID ");
            sbSQL.Append(" where l.LayoutType = 146 and l.InstitutionNumber = @institution ");
            sbSQL.Append(" and l.BatchYear = @batchYear ");
            sbSQL.Append(" and l.BatchPeriod = @batchPeriod ");
            ICommand command = CreateCommand(eCommandType.TextStatement, sbSQL.ToString(), 60);
            IncludeBatchParameters(command);
            return command;
        }

        private ICommand CommandAbstract()
        {
            StringBuilder sbSQL = new StringBuilder();
            // Only the submit objective changes; unlike the insert layout, no fiscal year is
            // written.
            sbSQL.Append(" update a set a.RecordSubmitObjective = 5032 ");
            sbSQL.Append(" from CJRRH_Abstract a inner join W3_FileCreateRecordList l on a.RecordID = l.RecordID ");
            sbSQL.Append(" where l.LayoutType = 146 and l.InstitutionNumber = @institution ");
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
            // Type 146 matches the list filter. The time column keeps only hh:mi from style 14.
            sbSQL.Append(" select [RecordID], 146, convert(varchar(10), GETDATE(), 111), convert(varchar(5), GETDATE(), 14), ");
            // The user ID is concatenated into the SQL text, not bound as a parameter.
            sbSQL.Append(CoreController.CoreControlDetail.User.UserID);
            sbSQL.Append(" from W3_FileCreateRecordList where LayoutType = 146 and InstitutionNumber = @institution ");
            sbSQL.Append(" and BatchYear = @batchYear ");
            sbSQL.Append(" and BatchPeriod = @batchPeriod ");
            ICommand command = CreateCommand(eCommandType.TextStatement, sbSQL.ToString(), 60);
            IncludeBatchParameters(command);
            return command;
        }

        private void IncludeBatchParameters(ICommand command)
        {
            // Adds the three placeholders used by CommandStatus, CommandAbstract and
            // CommandFileCreateHistory, to the given command only.
            command.Parameters.Include(new cParameter("@institution", System.Data.ParameterDirection.Input, System.Data.DbType.Int32, 2, FileSettings[eFileSetting.InstitutionSystem]));
            command.Parameters.Include(new cParameter("@batchYear", System.Data.ParameterDirection.Input, System.Data.DbType.String, 4, FileSettings[eFileSetting.BatchYear]));
            command.Parameters.Include(new cParameter("@batchPeriod", System.Data.ParameterDirection.Input, System.Data.DbType.String, 2, FileSettings[eFileSetting.BatchPeriod]));
        }
    }
}
