/*
 * Builds a knee update batch file from visit records for one institution, batch year, period and
 * date range, all read from FileSettings. SQL text built here picks the eligible records and
 * counts those that will pass verification. A stored procedure returns each record's element
 * columns, and CheckBatchRecordLine joins them into one output line per record. The follow-up
 * commands then update status and abstract rows and write history. Those commands act only on rows
 * in W3_FileCreateRecordList whose layout type is 143 and whose institution, batch year and period
 * match the current settings.
 */
using System.Data;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;


namespace LORLANIX.FileCreate
{
    /// <summary>
    /// This is to define CIHI CJRR knee update file.
    /// </summary>
    public class cFileLayoutUpdateCIHI_CJRR_Knee : cFileLayout
    {
        /// <summary>
        /// Default constructor.
        /// </summary>
        /// <param name="fileCreateType">File Create Type.</param>
        /// <param name="coreController">Core controller.</param>
        /// <param name="module">Module interface.</param>
        /// <param name="fileSettings">File settings.</param>
        internal cFileLayoutUpdateCIHI_CJRR_Knee(eFileCreateType fileCreateType, ICoreController coreController, IModule module, IFileSettings fileSettings)
            : base(eFileLayoutType.CJRRK_CIHI_Update, fileCreateType, coreController, module, fileSettings)
        {
            // The element definitions depend on the batch year, so a changed BatchYear setting
            // yields a different element set for the same layout.
            FileElements
                = cFileElementsCIHI_CJRR_Knee.Execute(FileSettings[eFileSetting.BatchYear]);
        }

        /// <summary>
        /// Provide file summary.
        /// </summary>
        protected override void SetFileSummary()
        {
            // Both summaries are built from the current counts when this runs, so the counts must
            // be set beforehand for the text to be meaningful.
            PreFileSummary = "CJRR -Knee (update): total records in batch" + $": {TotalRecordCount}";
            PostFileSummary = "CJRR -Knee (update): final valid records in batch file" + $": {VerifyRecordCount}";
        }

        /// <summary>
        /// Obtain batch file record selection list. It provides result for checking.
        /// </summary>
        /// <returns></returns>
        protected override DataSet GetBatchRecordList()
        {
            return null;
        }

        /// <summary>
        /// Obtain batch file record selection list SQL string.
        /// </summary>
        /// <returns></returns>
        protected override string GetBatchRecordListSQL()
        {
            StringBuilder sqlBuilder = new StringBuilder();
            sqlBuilder.Append(" select v.RecordID ");
            // A null status is first replaced by 6133, which falls to the else branch. For
            // example, null gives 3, 6131 gives 0, 6132 gives 4, and any other code also gives 3.
            sqlBuilder.Append(" ,(case isnull(s.IsValid, 6133) when 6131 then 0 when 6132 then 4 else 3 end) as IsValid");
            // This uses the same mapping idea as IsValid. Null becomes 6166 and gives 3, both 6164
            // and 6167 give 0, 6165 gives 4, and anything else gives 3.
            sqlBuilder.Append(" ,(case isnull(s.IsCustomValid, 6166) when 6164 then 0 when 6167 then 0 when 6165 then 4 else 3 end) as IsCustomValid");

            // The inner join to CPI_Record drops any visit whose PatientID has no matching row,
            // even though no CPI column is selected. The chart number is used only for ordering.
            sqlBuilder.Append(" from VH_Record r with (nolock)");
            sqlBuilder.Append(" inner join VH_Status s with (nolock) on r.RecordID = s.RecordID ");
            sqlBuilder.Append(" inner join VH_Visit v with (nolock) on r.RecordID = v.RecordID ");
            sqlBuilder.Append(" inner join CPI_Record c with (nolock) on r.PatientID = c.RecordID ");

            // Profile and deleted rows are excluded whether the flag is null or 0. This where
            // clause is repeated word for word in GetBatchVerifyCountSQL, so both queries must
            // change together to keep their counts consistent.
            sqlBuilder.Append(" where (r.IsProfile is null or r.IsProfile = 0) and r.AppType = 50000 ");
            sqlBuilder.Append(" and (r.IsDelete is null or r.IsDelete = 0) ");
            sqlBuilder.Append(" and s.IsCorrect = 6162 ");
            sqlBuilder.Append(" and s.IsFileCreate = 6152 ");

            // FormatNumber turns a non-numeric institution setting into the literal null, so the
            // comparison is never true and the query returns no rows.
            sqlBuilder.Append(" and v.InstitutionNumber = " + FormatNumber(FileSettings[eFileSetting.InstitutionSystem]));
            // BETWEEN includes both ends. The dates are passed as quoted strings, so SQL Server
            // converts them against VisitDate.
            sqlBuilder.Append(" and v.VisitDate between " + cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateFrom]));
            sqlBuilder.Append(" and " + cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateTo]));
            // Records come out by visit date, then by chart number within the same date.
            sqlBuilder.Append(" order by v.VisitDate, c.ChartNumber ");
            return sqlBuilder.ToString();
        }

        /// <summary>
        /// Obtain file record count SQL string.
        /// </summary>
        /// <returns></returns>
        protected override string GetBatchVerifyCountSQL()
        {
            // This is an exact string comparison, so only "1" skips the count query. Other truthy
            // text does not, unlike the ParseBoolean check used for BatchVerifyOnly.
            if (FileSettings[eFileSetting.AllowErrorFile] == "1")
                return "";

            StringBuilder sqlBuilder = new StringBuilder();
            sqlBuilder.Append(" select count(v.RecordID) ");

            sqlBuilder.Append(" from VH_Record r with (nolock) ");
            sqlBuilder.Append(" inner join VH_Status s with (nolock) on r.RecordID = s.RecordID ");
            sqlBuilder.Append(" inner join VH_Visit v with (nolock) on r.RecordID = v.RecordID ");
            sqlBuilder.Append(" inner join CPI_Record c with (nolock) on r.PatientID = c.RecordID ");

            sqlBuilder.Append(" where (r.IsProfile is null or r.IsProfile = 0) and r.AppType = 50000 ");
            sqlBuilder.Append(" and (r.IsDelete is null or r.IsDelete = 0) ");
            sqlBuilder.Append(" and s.IsCorrect = 6162 ");
            sqlBuilder.Append(" and s.IsFileCreate = 6152 ");

            sqlBuilder.Append(" and v.InstitutionNumber = " + FormatNumber(FileSettings[eFileSetting.InstitutionSystem]));
            sqlBuilder.Append(" and v.VisitDate between " + cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateFrom]));
            sqlBuilder.Append(" and " + cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateTo]));
            // This is the only extra filter compared with the record list. Records whose IsValid
            // is 6131 are left out of the count, while records with a null IsValid are still
            // counted.
            sqlBuilder.Append(" and (s.IsValid is null or s.IsValid != 6131) ");

            return sqlBuilder.ToString();
        }

        /// <summary>
        /// Obtain grouper count SQL string.
        /// </summary>
        /// <returns></returns>
        protected override string GetBatchGrouperCountSQL()
        {
            return "";
        }

        /// <summary>
        /// Obtain file content list. It is the sorted content of file.
        /// </summary>
        /// <returns></returns>
        protected override DataSet GetBatchFileContent()
        {
            // The stored procedure receives the raw setting strings. InstitutionSystem is sent as
            // Int32, and the other four settings are sent as fixed-length strings: 4 for year, 2
            // for period and 10 for each date.
            ICommand command
                = CreateCommand(eCommandType.StoredProcedure, "FC_CJRRK_Update2018", 60);
            command.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 2, FileSettings[eFileSetting.InstitutionSystem]));
            command.Parameters.Include(new cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, FileSettings[eFileSetting.BatchYear]));
            command.Parameters.Include(new cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 2, FileSettings[eFileSetting.BatchPeriod]));
            command.Parameters.Include(new cParameter("@dateFrom", ParameterDirection.Input, DbType.String, 10, FileSettings[eFileSetting.DateFrom]));
            command.Parameters.Include(new cParameter("@dateTo", ParameterDirection.Input, DbType.String, 10, FileSettings[eFileSetting.DateTo]));

            return cDataAccess.GetInstance().RetrieveStatement(command);
        }

        /// <summary>
        /// Provide necessary content pre-processing.
        /// </summary>
        /// <param name="fileRecords">Records.</param>
        /// <param name="recordCount">Total record count.</param>
        protected override void PreProcessFileHeader(cFileRecords fileRecords, int recordCount)
        {
        }

        /// <summary>
        /// Provide line check for batch record.
        /// </summary>
        /// <param name="recordID">Case record ID.</param>
        /// <param name="content">Content of data row.</param>
        /// <param name="fileRecords">File Records.</param>
        protected override void CheckBatchRecordLine(long recordID, DataRow content, cFileRecords fileRecords)
        {
            // When BatchVerifyOnly parses as true, no line is added to fileRecords, so a
            // verify-only run produces no file content.
            if (cCommonMethods.ParseBoolean(FileSettings[eFileSetting.BatchVerifyOnly]))
                return;

            // The six element columns are joined with no separator, so their order here fixes the
            // layout of each line. A DBNull column adds an empty string and shifts every later
            // field.
            StringBuilder builder = new StringBuilder();
            builder.Append(content["AbstractElements"].ToString());
            builder.Append(content["FemoralElements"].ToString());
            builder.Append(content["TibialCElements"].ToString());
            builder.Append(content["TibialIElements"].ToString());
            builder.Append(content["PatellarElements"].ToString());
            builder.Append(content["CementElements"].ToString());

            // Exactly one line is added per content row.
            fileRecords.Include(builder.ToString());
        }

        /// <summary>
        /// The set of commands required processing assigned case list.
        /// </summary>
        /// <returns></returns>
        protected override ICommands BatchRecordCommands()
        {
            // The three commands are added in this order: status, abstract, then history. Each one
            // selects its records through the same W3_FileCreateRecordList filter.
            cCommands commands = new cCommands();
            ((ICommands)commands).Include(CommandStatus());
            ((ICommands)commands).Include(CommandAbstract());
            ((ICommands)commands).Include(CommandFileCreateHistory());

            return commands;
        }

        #region commands for file creation

        /// <summary>
        /// The command for update status.
        /// </summary>
        /// <returns></returns>
        private ICommand CommandStatus()
        {
            StringBuilder builder = new StringBuilder();
            // Style 111 gives the date as yyyy/mm/dd, which is written into FileCreateDate.
            builder.Append(" update s set s.IsCorrect = 6163, s.FileCreateDate = convert(varchar(10), GETDATE(), 111) ");
            builder.Append(" from [VH_Status] s inner join W3_FileCreateRecordList l on s.RecordID = l.RecordID ");
            builder.Append(" where l.LayoutType = 143");
            // Institution and year go through FormatNumber, but the period is quoted as text,
            // matching how the three columns are compared in the list table.
            builder.Append(" and l.InstitutionNumber = " + FormatNumber(FileSettings[eFileSetting.InstitutionSystem]));
            builder.Append(" and l.BatchYear = " + FormatNumber(FileSettings[eFileSetting.BatchYear]));
            builder.Append(" and l.BatchPeriod = " + cCommonMethods.FormatVarchar(FileSettings[eFileSetting.BatchPeriod]));

            return CreateCommand(eCommandType.TextStatement, builder.ToString(), 60);
        }

        /// <summary>
        /// The command for update abstract.
        /// </summary>
        /// <returns></returns>
        private ICommand CommandAbstract()
        {
            StringBuilder builder = new StringBuilder();
            // Only abstracts whose RecordID is in the file-create list for this layout and batch
            // are changed.
            builder.Append(" update a set a.RecordSubmitObjective = 6032 ");
            builder.Append(" from CJRRK_Abstract a inner join W3_FileCreateRecordList l on a.RecordID = l.RecordID ");
            builder.Append(" where l.LayoutType = 143");
            builder.Append(" and l.InstitutionNumber = " + FormatNumber(FileSettings[eFileSetting.InstitutionSystem]));
            builder.Append(" and l.BatchYear = " + FormatNumber(FileSettings[eFileSetting.BatchYear]));
            builder.Append(" and l.BatchPeriod = " + cCommonMethods.FormatVarchar(FileSettings[eFileSetting.BatchPeriod]));

            return CreateCommand(eCommandType.TextStatement, builder.ToString(), 60);
        }

        /// <summary>
        /// The command for history.
        /// </summary>
        /// <returns></returns>
        private ICommand CommandFileCreateHistory()
        {
            StringBuilder builder = new StringBuilder();
            builder.Append(" insert into [VH_FileCreateHistory] ([RecordID],[Type],[ProcessDate],[ProcessTime],[UserID]) ");
            // Style 14 gives hh:mi:ss:mmm, and varchar(5) keeps only hh:mi. The current user's ID
            // is inserted as a literal value in every history row.
            builder.Append(" select [RecordID], 143, convert(varchar(10), GETDATE(), 111), convert(varchar(5), GETDATE(), 14), "
                           + CoreController.CoreControlDetail.User.UserID);
            // One history row is inserted per matching list row, so if a record is listed twice,
            // it gets two history rows.
            builder.Append(" from W3_FileCreateRecordList where LayoutType = 143");
            builder.Append(" and InstitutionNumber = " + FormatNumber(FileSettings[eFileSetting.InstitutionSystem]));
            builder.Append(" and BatchYear = " + FormatNumber(FileSettings[eFileSetting.BatchYear]));
            builder.Append(" and BatchPeriod = " + cCommonMethods.FormatVarchar(FileSettings[eFileSetting.BatchPeriod]));

            return CreateCommand(eCommandType.TextStatement, builder.ToString(), 60);
        }

        #endregion

        /// <summary>
        /// Formats a numeric setting for use in SQL text.
        /// </summary>
        /// <param name="value">Setting value.</param>
        /// <returns></returns>
        private static string FormatNumber(string value)
        {
            long number;
            // Parsing uses long.TryParse, and the value is written back with invariant culture so
            // the SQL text has no group separators. For example, "12" becomes 12, while an empty
            // or non-numeric value such as "abc" becomes the SQL keyword null.
            return long.TryParse(value, out number) ? number.ToString(System.Globalization.CultureInfo.InvariantCulture) : "null";
        }
    }
}
