/*
 * Builds the correction variant of the NACRS Lite batch file by filling in the hooks of
 * cFileLayout. SQL text selects and counts the eligible visit records by status codes, institution
 * and admit-date range. A stored procedure, whose name depends on the batch year, returns the
 * content rows, and each row's element columns are joined into one output line. Once the batch is
 * written, four commands mark the listed records as sent, update their assessments, log history
 * and add one audit row. The first three commands find their records through
 * W3_FileCreateRecordList under layout type 156.
 */
using System;
using System.Data;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.FileCreate
{
    public class cFileLayoutCorrectCIHI_NACRS0 : cFileLayout
    {
        internal cFileLayoutCorrectCIHI_NACRS0(eFileCreateType fileCreateType, ICoreController coreController, IModule module, IFileSettings fileSettings)
            : base(eFileLayoutType.NACRS0_CIHI_Correct, fileCreateType, coreController, module, fileSettings)
        {
            // The element definitions come from the NACRS1 layout rather than a NACRS0 one and are
            // chosen by batch year.
            FileElements = cFileElementsCIHI_NACRS1.Execute(FileSettings[eFileSetting.BatchYear]);  //use 1
        }
        private string InstitutionLevelCode { get; set; }

        protected override void SetFileSummary()
        {
            // TotalRecordCount and VerifyRecordCount are supplied by the base class; this method
            // only wraps them in the summary text shown before and after the file.
            PreFileSummary = $"NACRS Lite (correction): total records in batch: {TotalRecordCount}";
            PostFileSummary = $"NACRS Lite (correction): final valid records in batch file: {VerifyRecordCount}";
        }

        protected override DataSet GetBatchRecordList()
        {
            // Returns null, so this layout provides no ready-made DataSet here and relies on
            // GetBatchRecordListSQL for its record list.
            return null;
        }

        protected override string GetBatchRecordListSQL()
        {
            StringBuilder sql = new StringBuilder();
            sql.Append(" select r.RecordID ");
            // A null IsValid is first replaced with 3983, which falls to the else branch and
            // becomes 3. For example, 3981 maps to 0, 3982 or 3985 map to 4, and null or any other
            // value maps to 3.
            sql.Append(" ,(case isnull(s.IsValid, 3983) ");
            sql.Append(" when 3981 then 0 ");
            sql.Append(" when 3982 then 4 ");
            sql.Append(" when 3985 then 4 ");
            sql.Append(" else 3 end) as IsValid");
            // IsCustomValid follows the same pattern: null becomes 3990 and then 3, 3988 or 4010
            // map to 0, and 3989 maps to 4.
            sql.Append(" ,(case isnull(s.IsCustomValid, 3990) ");
            sql.Append(" when 3988 then 0 ");
            sql.Append(" when 4010 then 0 ");
            sql.Append(" when 3989 then 4 ");
            sql.Append(" else 3 end) as IsCustomValid");
            sql.Append(" from VH_Record r with (nolock) inner join VH_Status s with (nolock) on r.RecordID = s.RecordID ");
            sql.Append(" inner join VH_Visit v with (nolock) on r.RecordID = v.RecordID inner join CPI_Record c with (nolock) on r.PatientID = c.RecordID ");
            // This is a left join, but the AmCareGroup filter below drops rows with no matching
            // MIS code, so only visits in the CL, OT or DI groups remain.
            sql.Append(" left join LU_MISCodes m with (nolock) on v.MISCode = m.RecordID ");   
            sql.Append(" where (r.IsProfile is null or r.IsProfile = 0) and r.AppType = 30000 ");
            sql.Append(" and (r.IsDelete is null or r.IsDelete = 0) ");
            sql.Append(" and s.IsCorrect = 4012 ");  //Keep file
            sql.Append(" and s.IsFileCreate = 4002 ");  //OK for file creation
            sql.Append(" and s.IsLiteSubmit = 4551 ");  //Final Version
            sql.Append(" and m.AmCareGroup in ('CL', 'OT', 'DI') ");
            // The settings are written directly into the SQL text, not passed as parameters. The
            // institution is parsed as an integer, and the dates go through FormatVarchar.
            sql.Append(" and v.InstitutionNumber = "); sql.Append(cCommonMethods.ParseInteger(FileSettings[eFileSetting.InstitutionSystem]));
            sql.Append(" and v.AdmitDate between "); sql.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateFrom]));
            sql.Append(" and "); sql.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateTo]));
            // This ordering, by visit date and then chart number, sets the order of the record
            // list.
            sql.Append(" order by v.VisitDate, c.ChartNumber ");
            return sql.ToString();
        }

        protected override string GetBatchVerifyCountSQL()
        {
            // When error files are allowed, an empty string is returned, so no verify-count query
            // is built.
            if (FileSettings[eFileSetting.AllowErrorFile] == "1")
                return "";
            StringBuilder sql = new StringBuilder();
            sql.Append(" select count(v.RecordID) ");
            sql.Append(" from VH_Record r with (nolock) inner join VH_Status s with (nolock) on r.RecordID = s.RecordID ");
            sql.Append(" inner join VH_Visit v with (nolock) on r.RecordID = v.RecordID inner join CPI_Record c with (nolock) on r.PatientID = c.RecordID ");
            sql.Append(" left join LU_MISCodes m with (nolock) on v.MISCode = m.RecordID ");   
            sql.Append(" where (r.IsProfile is null or r.IsProfile = 0) and r.AppType = 30000 ");
            sql.Append(" and (r.IsDelete is null or r.IsDelete = 0) ");
            sql.Append(" and s.IsCorrect = 4012 ");  //Keep file
            sql.Append(" and s.IsFileCreate = 4002 ");  //OK for file creation
            sql.Append(" and s.IsLiteSubmit = 4551 ");  //Final Version
            sql.Append(" and m.AmCareGroup in ('CL', 'OT', 'DI') ");
            sql.Append(" and v.InstitutionNumber = "); sql.Append(cCommonMethods.ParseInteger(FileSettings[eFileSetting.InstitutionSystem]));
            sql.Append(" and v.AdmitDate between "); sql.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateFrom]));
            sql.Append(" and "); sql.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateTo]));
            // Unlike the record-list query, this count keeps only rows whose IsValid is null or
            // outside the four listed codes. All other filters match GetBatchRecordListSQL.
            sql.Append(" and (s.IsValid is null or s.IsValid not in (3981, 3984, 3985, 3986)) ");  //Invalid or Moderate
            return sql.ToString();
        }

        protected override string GetBatchGrouperCountSQL()
        {
            // An empty string means this layout has no grouper count.
            return "";
        }

        protected override DataSet GetBatchFileContent()
        {
            // The coder flag is built as the string "0" or "1" and is passed below as an Int32
            // parameter.
            string isLORLANIXCoder = "0";
            if (Module.CoreController.CoreControlDetail.User.IsLORLANIXCoder)
                isLORLANIXCoder = "1";

            // The stored procedure name is resolved from the base name "FC_NACRS0_Correct" and the
            // batch year.
            string storedProcName = cGetStoredProcedureNameNACRS.Execute("FC_NACRS0_Correct", FileSettings[eFileSetting.BatchYear]);
            ICommand command = CreateCommand(eCommandType.StoredProcedure, storedProcName, 60);
            // The province parameter is the first character of the institution display setting,
            // which fits the declared size of 1.
            command.Parameters.Include(new cParameter("@province", ParameterDirection.Input, DbType.String, 1, cCommonMethods.Left(FileSettings[eFileSetting.InstitutionDisplay], 1)));
            command.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, FileSettings[eFileSetting.InstitutionSystem]));
            command.Parameters.Include(new cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, FileSettings[eFileSetting.BatchYear]));
            command.Parameters.Include(new cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 2, FileSettings[eFileSetting.BatchPeriod]));
            command.Parameters.Include(new cParameter("@dateFrom", ParameterDirection.Input, DbType.String, 10, FileSettings[eFileSetting.DateFrom]));
            command.Parameters.Include(new cParameter("@dateTo", ParameterDirection.Input, DbType.String, 10, FileSettings[eFileSetting.DateTo]));
            command.Parameters.Include(new cParameter("@careType", ParameterDirection.Input, DbType.String, 10, FileSettings[eFileSetting.CareType]));
            command.Parameters.Include(new cParameter("@LORLANIXCoder", ParameterDirection.Input, DbType.Int32, 0, isLORLANIXCoder));
            return cDataAccess.GetInstance().RetrieveStatement(command);
        }

        /// <summary>
        /// Left empty, so no header line is written ahead of the records.
        /// </summary>
        protected override void PreProcessFileHeader(cFileRecords fileRecords, int recordCount)
        {
        }

        protected override void CheckBatchRecordLine(long recordID, DataRow content, cFileRecords fileRecords)
        {
            // In verify-only mode the row is read but no output line is added.
            if (cCommonMethods.ParseBoolean(FileSettings[eFileSetting.BatchVerifyOnly]))
                return;

            // The element columns are appended in a fixed order with no separators. This order
            // sets where each group sits in the output line, so changing it shifts every later
            // field.
            StringBuilder record = new StringBuilder();
            record.Append(content["ControlElements"].ToString());
            record.Append(content["DemographicElements"].ToString());
            record.Append(content["AdmissionElements"].ToString());
            record.Append(content["DischargeElements"].ToString());
            record.Append(content["ProviderElements"].ToString());
            record.Append(content["DiagnosisElements"].ToString());
            record.Append(content["InterventionElements"].ToString());
            record.Append(content["IntervAnaestElements"].ToString());
            record.Append(content["BloodElements"].ToString());
            record.Append(content["ReproductiveElements"].ToString());
            record.Append(content["MISElements"].ToString());
            record.Append(content["IntervDateElements"].ToString());
            record.Append(content["DischargeElements2"].ToString());
            record.Append(content["ClusterElements"].ToString());
            record.Append(content["ClinicalElements"].ToString());
            record.Append(content["ProjectElements"].ToString());
            record.Append(content["MentalElements"].ToString());
            record.Append(content["EDElements"].ToString());
            record.Append(content["BloodElements2"].ToString());
            // For batch years 2022 and later, two more groups are added, giving 21 segments
            // instead of 19. For example, batch year 2021 yields 19 segments and 2022 yields 21.
            if (cCommonMethods.ParseInteger(FileSettings[eFileSetting.BatchYear]) >= 2022)
            {
                record.Append(content["EDVSElements"].ToString());
                record.Append(content["Fiscal2022Elements"].ToString());
            }

            fileRecords.Include(record.ToString());
        }

        protected override ICommands BatchRecordCommands()
        {
            // The commands are included in the order status, assessment, history, audit. The first
            // three share the same W3_FileCreateRecordList filter, so they act on the same set of
            // records.
            cCommands commands = new cCommands();
            ((ICommands)commands).Include(CommandStatus());
            ((ICommands)commands).Include(CommandAssessment());
            ((ICommands)commands).Include(CommandFileCreateHistory());
            ((ICommands)commands).Include(CommandFileCreateAudit());
            return commands;
        }

        private ICommand CommandStatus()
        {
            StringBuilder sql = new StringBuilder();
            // Setting IsCorrect to 4013 moves these records out of the 4012 state that both
            // selection queries require, so a later run does not pick them up again. Style 111
            // stamps the date as yyyy/mm/dd.
            sql.Append(" update s set s.IsCorrect = 4013, s.FileCreateDate = convert(varchar(10), GETDATE(), 111) ");
            sql.Append(" from [VH_Status] s inner join W3_FileCreateRecordList l on s.RecordID = l.RecordID ");
            // The list rows are matched on layout type 156 plus the same institution, batch year
            // and batch period as the current settings.
            sql.Append(" where l.LayoutType = 156 and l.InstitutionNumber = "); sql.Append(cCommonMethods.ParseInteger(FileSettings[eFileSetting.InstitutionSystem]));
            sql.Append(" and l.BatchYear = "); sql.Append(cCommonMethods.ParseInteger(FileSettings[eFileSetting.BatchYear]));
            sql.Append(" and l.BatchPeriod = "); sql.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.BatchPeriod]));
            return CreateCommand(eCommandType.TextStatement, sql.ToString(), 60);
        }

        private ICommand CommandAssessment()
        {
            StringBuilder sql = new StringBuilder();
            // Every assessment linked to a listed record gets submission level code 3470.
            sql.Append(" update a set a.SubmissionLevelCode = 3470 ");
            sql.Append(" from [NACRS_Assessment] a inner join W3_FileCreateRecordList l on a.RecordID = l.RecordID ");
            sql.Append(" where l.LayoutType = 156 and l.InstitutionNumber = "); sql.Append(cCommonMethods.ParseInteger(FileSettings[eFileSetting.InstitutionSystem]));
            sql.Append(" and l.BatchYear = "); sql.Append(cCommonMethods.ParseInteger(FileSettings[eFileSetting.BatchYear]));
            sql.Append(" and l.BatchPeriod = "); sql.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.BatchPeriod]));
            return CreateCommand(eCommandType.TextStatement, sql.ToString(), 60);
        }

        private ICommand CommandFileCreateHistory()
        {
            StringBuilder sql = new StringBuilder();
            sql.Append(" insert into [VH_FileCreateHistory] ([RecordID],[Type],[ProcessDate],[ProcessTime],[UserID]) ");
            // Style 14 gives hh:mi:ss:mmm, and varchar(5) keeps only hh:mi. For example,
            // 14:05:33:120 is stored as 14:05.
            sql.Append(" select [RecordID], 156, convert(varchar(10), GETDATE(), 111), convert(varchar(5), GETDATE(), 14), ");
            // The current user's ID is written into the select list as a literal, so every
            // inserted history row carries it.
            sql.Append(CoreController.CoreControlDetail.User.UserID);
            sql.Append(" from W3_FileCreateRecordList where LayoutType = 156 and InstitutionNumber = "); sql.Append(cCommonMethods.ParseInteger(FileSettings[eFileSetting.InstitutionSystem]));
            sql.Append(" and BatchYear = "); sql.Append(cCommonMethods.ParseInteger(FileSettings[eFileSetting.BatchYear]));
            sql.Append(" and BatchPeriod = "); sql.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.BatchPeriod]));
            return CreateCommand(eCommandType.TextStatement, sql.ToString(), 60);
        }

        /// <summary>
        /// Inserts exactly one audit row per run, whatever the number of records processed.
        /// </summary>
        private ICommand CommandFileCreateAudit()
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("insert into\tAUD_FileCreate ([AuditID],[AppType],[FileType],[CareType],[IsReSet],[InstSystem],[InstNumber],[BatchYear],[BatchPeriod],[DateFrom],[DateTo],[FileName],[CreateDate],[CoderNumber]) values(");
            // A new GUID is generated on each call, so each audit row gets its own AuditID.
            sql.Append("'" + Guid.NewGuid() + "',");
            sql.Append(30000 + ",");
            // File type 156 matches the layout type used in the other commands. CareType is
            // written as an empty string and IsReSet as 0.
            sql.Append(156 + ",'',0,");
            sql.Append(cCommonMethods.ParseInteger(FileSettings[eFileSetting.InstitutionSystem]) + ",");
            // The target province is written to the InstNumber column.
            sql.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.InstitutionDisplay]) + ",");
            sql.Append(cCommonMethods.ParseInteger(FileSettings[eFileSetting.BatchYear]) + ",");
            sql.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.BatchPeriod]) + ",");
            sql.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateFrom]) + ",");
            sql.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateTo]) + ",");
            // The formatted file name is cut to its first 250 characters before it goes into the
            // insert.
            sql.Append(cCommonMethods.Left(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.FileName]), 250) + ",");
            // CreateDate uses getdate() with no conversion, unlike the history and status
            // commands, which store formatted strings.
            sql.Append(" getdate(), " + CoreController.CoreControlDetail.User.UserID + ")");

            return CreateCommand(eCommandType.TextStatement, sql.ToString(), 60);
        }
    }
}
