/*
 * Builds an OCAN submission batch. A stored procedure returns the assessment rows, and
 * cOCAN_CreateXML turns them into text. That text is split into one row per line, and
 * CheckBatchRecordLine adds each line to the file records. After the file is produced,
 * BatchRecordCommands returns statements that stamp status and batch year, log the submission,
 * history and audit, and purge deleted records from the VH_ and OCAN_ tables. GetAssessment sets
 * OrganizationID, OrganizationName and IARSubmissionID, and every command builder filters on
 * IARSubmissionID, so the file content must be fetched before the commands are built. Otherwise
 * SqlNumber turns the null ID into 0.
 */
using System;
using System.Data;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.FileCreate
{
    /// <summary>
    /// File layout for OCAN batches. The base class supplies the settings, modules, counters and
    /// command plumbing used below.
    /// </summary>
    public class cFileLayoutOCAN : cFileLayout
    {
        /// <summary>
        /// Passes eFileLayoutType.OCAN_File to the base, registers the three OCAN modules, and then
        /// clears the element list and the batch counters, so every new layout starts at zero.
        /// </summary>
        internal cFileLayoutOCAN(eFileCreateType fileCreateType, ICoreController coreController, IModule module, IFileSettings fileSettings)
            : base(eFileLayoutType.OCAN_File, fileCreateType, coreController, module, fileSettings)
        {
            BuildModulesList();
            FileElements = null;

            CurrentRecord = 0;
            BatchCount = 0;
            BatchNumber = 0;
            AbstractNumber = 0;
        }

        /// <summary>
        /// Incremented once per text line added to the file in CheckBatchRecordLine, so it counts
        /// output lines, not patients.
        /// </summary>
        private int CurrentRecord { get; set; }
        private int BatchNumber { get; set; }
        private int BatchCount { get; set; }
        private int AbstractNumber { get; set; }
        /// <summary>
        /// Copied from the first row of the stored-procedure result in GetAssessment.
        /// ExecuteAssessment refuses to build content if this or OrganizationName is empty.
        /// </summary>
        private string OrganizationID { get; set; }
        private string OrganizationName { get; set; }
        /// <summary>
        /// Holds the submission key that scopes every worklist query in the setter region. While it
        /// is null or non-numeric, SqlNumber renders it as 0.
        /// </summary>
        private string IARSubmissionID { get; set; }

        #region build

        /// <summary>
        /// Registers the core, self and full OCAN modules in that order through the base
        /// CreatedModule factory.
        /// </summary>
        protected override void BuildModulesList()
        {
            Modules.Add(eModuleID.CurrentOCAN_Core, CreatedModule(eModuleID.CurrentOCAN_Core));
            Modules.Add(eModuleID.CurrentOCAN_Self, CreatedModule(eModuleID.CurrentOCAN_Self));
            Modules.Add(eModuleID.CurrentOCAN_Full, CreatedModule(eModuleID.CurrentOCAN_Full));
        }

        protected override void SetFileSummary()
        {
            // TotalRecordCount is the row count of the assessment table, set in ExecuteAssessment.
            // VerifyRecordCount is filled by the base class, so the two summaries can differ.
            PreFileSummary = $"OCAN: total records in batch: {TotalRecordCount}";
            PostFileSummary = $"OCAN: final valid records in batch file: {VerifyRecordCount}";
        }

        #endregion

        #region batch list & count & data file content

        protected override DataSet GetBatchRecordList()
        {
            return null;
        }

        /// <summary>
        /// Produces RecordID, a derived IsValid, a constant IsCustomValid of 0 and AppID for each
        /// candidate record, ordered by visit date and then chart number.
        /// </summary>
        protected override string GetBatchRecordListSQL()
        {
            var sql = new StringBuilder();
            sql.AppendLine(" select v.RecordID ");
            // Status is left-joined, so a missing status falls to 3. The deleted test comes first.
            // For example, IsDelete = 2 with s.IsValid = 321301 yields 5, while IsDelete = 0 with
            // s.IsValid = 321305 yields 4.
            sql.AppendLine(
                " ,(case when(isnull(r.IsDelete, 0) <> 0) then 5 when s.IsValid in (321301, 321304, 321307) then 0 when s.IsValid in (321302, 321305, 321308) then 4 else 3 end) as IsValid");
            sql.AppendLine(" ,0 as IsCustomValid");
            sql.AppendLine(" ,r.AppID ");
            sql.AppendLine(
                " from VH_Record r with(nolock) left join VH_Status s with(nolock) on r.RecordID = s.RecordID ");
            sql.AppendLine(" left join VH_Visit v with(nolock) on r.RecordID = v.RecordID ");
            sql.AppendLine(" left join CPI_Record c with(nolock) on r.PatientID = c.RecordID ");
            // Keeps only non-profile records whose AppType is 600000. The same filter appears in
            // the verify-count query.
            sql.AppendLine(" where(r.IsProfile is null or r.IsProfile = 0) and r.AppType = 600000 ");
            // SqlNumber keeps the institution clause numeric. A non-numeric setting becomes 0 and
            // matches only institution 0.
            sql.AppendLine(" and v.InstitutionNumber = " + SqlNumber(FileSettings[eFileSetting.InstitutionSystem]) + " ");
            // BETWEEN is inclusive at both ends, so visits on DateFrom and on DateTo are both
            // selected.
            sql.AppendLine(" and v.VisitDate between " + cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateFrom]) +
                           " and " +
                           cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateTo]) + " ");
            // CareType "1", "2" and "3" narrow the list to AppID 600000, 600001 and 600002
            // respectively. Any other value, including "0", adds no AppID filter.
            if (FileSettings[eFileSetting.CareType] == "1")
            {
                sql.AppendLine(" and r.AppID = 600000 ");
            }
            else if (FileSettings[eFileSetting.CareType] == "2")
            {
                sql.AppendLine(" and r.AppID = 600001 ");
            }
            else if (FileSettings[eFileSetting.CareType] == "3")
            {
                sql.AppendLine(" and r.AppID = 600002 ");
            }

            // The deleted-record clause is opened here and closed by the CareType branch below.
            // For example, CareType "2" yields "s.IsFileCreate = 321342)". These are the same
            // codes CommandStatusFile writes for each AppID, so a deleted record is picked up only
            // after an earlier file run stamped it for that AppID.
            sql.Append(" and ((r.IsDelete > 0 and s.IsFileCreate ");
            if (FileSettings[eFileSetting.CareType] == "0")
            {
                sql.AppendLine(" > 321340) ");
            }
            else if (FileSettings[eFileSetting.CareType] == "1")
            {
                sql.AppendLine("= 321343) ");
            }
            else if (FileSettings[eFileSetting.CareType] == "2")
            {
                sql.AppendLine("= 321342) ");
            }
            else if (FileSettings[eFileSetting.CareType] == "3")
            {
                sql.AppendLine("= 321341) ");
            }

            // Non-deleted records qualify when IsFileCreate is exactly 321340, or when it is above
            // that and IsCorrect is 321351, 321353 or 321355. CommandStatusFile moves those
            // IsCorrect codes to 321352, 321354 and 321356, so each correction is sent once.
            sql.AppendLine(" or ((r.IsDelete is null or r.IsDelete = 0) ");
            sql.AppendLine(" and (s.IsFileCreate = 321340 or (s.IsFileCreate > 321340 and s.IsCorrect in (321351, 321353, 321355))))) ");
            sql.AppendLine("order by v.VisitDate, c.ChartNumber ");

            return sql.ToString();
        }

        /// <summary>
        /// Counts rows with the same joins and WHERE text as GetBatchRecordListSQL, without the
        /// ordering. The two builders must change together, or the verified count will not match
        /// the list.
        /// </summary>
        protected override string GetBatchVerifyCountSQL()
        {
            var sql = new StringBuilder();
            sql.AppendLine(" select count(v.RecordID) ");
            sql.AppendLine(" from VH_Record r with(nolock) ");
            sql.AppendLine(" left join VH_Visit v with(nolock) on r.RecordID = v.RecordID ");
            sql.AppendLine(" left join VH_Status s with(nolock) on r.RecordID = s.RecordID ");
            sql.AppendLine(" left join CPI_Record c with(nolock) on r.PatientID = c.RecordID ");
            sql.AppendLine(" where(r.IsProfile is null or r.IsProfile = 0) and r.AppType = 600000 ");
            sql.AppendLine(" and v.InstitutionNumber = " + SqlNumber(FileSettings[eFileSetting.InstitutionSystem]) + " ");
            sql.AppendLine(" and v.VisitDate between " + cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateFrom]) +
                           " and " +
                           cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateTo]) + " ");
            if (FileSettings[eFileSetting.CareType] == "1")
            {
                sql.AppendLine(" and r.AppID = 600000 ");
            }
            else if (FileSettings[eFileSetting.CareType] == "2")
            {
                sql.AppendLine(" and r.AppID = 600001 ");
            }
            else if (FileSettings[eFileSetting.CareType] == "3")
            {
                sql.AppendLine(" and r.AppID = 600002 ");
            }

            sql.Append(" and ((r.IsDelete > 0 and s.IsFileCreate ");

            if (FileSettings[eFileSetting.CareType] == "0")
            {
                sql.AppendLine(" > 321340) ");
            }
            else if (FileSettings[eFileSetting.CareType] == "1")
            {
                sql.AppendLine("= 321343) ");
            }
            else if (FileSettings[eFileSetting.CareType] == "2")
            {
                sql.AppendLine("= 321342) ");
            }
            else if (FileSettings[eFileSetting.CareType] == "3")
            {
                sql.AppendLine("= 321341) ");
            }

            sql.AppendLine(" or ((r.IsDelete is null or r.IsDelete = 0) ");
            sql.AppendLine(" and (s.IsFileCreate = 321340 or (s.IsFileCreate > 321340 and s.IsCorrect in (321351, 321353, 321355))))) ");

            return sql.ToString();
        }

        protected override string GetBatchGrouperCountSQL()
        {
            return "";
        }

        /// <summary>
        /// Returns null when the procedure yields no rows or no organization. Otherwise it returns
        /// a single table of text lines.
        /// </summary>
        protected override DataSet GetBatchFileContent()
        {
            return ExecuteAssessment();
        }

        #endregion

        #region process file content

        protected override void PreProcessFileHeader(cFileRecords fileRecords, int recordCount)
        {
        }

        /// <summary>
        /// Nothing is written in verify-only mode or for a null row. Otherwise the Data column,
        /// which holds one line of the generated submission text, is appended in row order.
        /// </summary>
        protected override void CheckBatchRecordLine(long recordID, DataRow content, cFileRecords fileRecords)
        {
            if (cCommonMethods.ParseBoolean(FileSettings[eFileSetting.BatchVerifyOnly]) || content == null) return;
            CurrentRecord++;
            fileRecords.Include(content["Data"].ToString());
        }

        #endregion

        /// <summary>
        /// Order matters here. The status, batch-year, submitted-record, history and audit
        /// statements read the worklist first. The purge audit must run before the table purges,
        /// because it reads VH_Record, VH_Visit, VH_Demographic and VH_Status rows that those
        /// purges delete. The worklist itself is cleared last.
        /// </summary>
        protected override ICommands BatchRecordCommands()
        {
            // Keeps the first 10 characters of the formatted date-time as the date. The same date
            // and time strings are written by the submitted-record and history statements.
            var submissionDate = cCommonMethods.GetDateTimeFormatWithBackSlash(DateTime.Now).Substring(0, 10);
            var submissionTime = cCommonMethods.FormatTime(DateTime.Now);
            var commands = new cCommands();
            commands.Include(CommandStatusFile(submissionDate, submissionTime));
            commands.Include(CommandSetBatchYear());
            commands.Include(CommandSubmitedRecord(submissionDate, submissionTime));
            commands.Include(CommandFileCreateHistory(submissionDate, submissionTime));
            commands.Include(CommandFileCreateAudit());

            // Captures a purge audit row for each deleted record in this submission while its
            // visit, demographic and status data still exist.
            commands.Include(CommandPurgeAudit());
            // Each purge deletes that table's rows whose RecordID is flagged IsDeleted = 1 in the
            // worklist for this submission and batch year.
            commands.Include(CommandPurgeRecords("VH_Demographic"));
            commands.Include(CommandPurgeRecords("VH_FileCreate"));
            commands.Include(CommandPurgeRecords("VH_FileCreateHistory"));
            commands.Include(CommandPurgeRecords("VH_InterchangeHistory"));
            commands.Include(CommandPurgeRecords("VH_Record"));
            commands.Include(CommandPurgeRecords("VH_RecordNotes"));
            commands.Include(CommandPurgeRecords("VH_Status"));
            commands.Include(CommandPurgeRecords("VH_UserDefinedSet1"));
            commands.Include(CommandPurgeRecords("VH_UserDefinedSet2"));
            commands.Include(CommandPurgeRecords("VH_UserDefinedSet3"));
            commands.Include(CommandPurgeRecords("VH_UserDefinedSet4"));
            commands.Include(CommandPurgeRecords("VH_UserDefinedSet5"));
            commands.Include(CommandPurgeRecords("VH_Visit"));

            commands.Include(CommandPurgeRecords("OCAN_Demographic"));
            commands.Include(CommandPurgeRecords("OCAN_DemographicPhone"));
            commands.Include(CommandPurgeRecords("OCAN_DrugList"));
            commands.Include(CommandPurgeRecords("OCAN_Drugs"));
            commands.Include(CommandPurgeRecords("OCAN_FamilyDoctor"));
            commands.Include(CommandPurgeRecords("OCAN_Food"));
            commands.Include(CommandPurgeRecords("OCAN_Home"));
            commands.Include(CommandPurgeRecords("OCAN_InterfaceStamp"));
            commands.Include(CommandPurgeRecords("OCAN_IntimateRelationship"));
            commands.Include(CommandPurgeRecords("OCAN_MedicationList"));
            commands.Include(CommandPurgeRecords("OCAN_Money"));
            commands.Include(CommandPurgeRecords("OCAN_OtherAddiction"));
            commands.Include(CommandPurgeRecords("OCAN_OtherAddictionType"));
            commands.Include(CommandPurgeRecords("OCAN_OtherAgency"));
            commands.Include(CommandPurgeRecords("OCAN_OtherContact"));
            commands.Include(CommandPurgeRecords("OCAN_OtherDependants"));
            commands.Include(CommandPurgeRecords("OCAN_PhysicalHealth"));
            commands.Include(CommandPurgeRecords("OCAN_PsychiatricHistory"));
            commands.Include(CommandPurgeRecords("OCAN_PsychiatricSymptoms"));
            commands.Include(CommandPurgeRecords("OCAN_Psychiatrist"));
            commands.Include(CommandPurgeRecords("OCAN_PsychologicalDistress"));
            commands.Include(CommandPurgeRecords("OCAN_PsychoticSymptoms"));
            commands.Include(CommandPurgeRecords("OCAN_RecordNotes"));
            commands.Include(CommandPurgeRecords("OCAN_SafetyOthers"));
            commands.Include(CommandPurgeRecords("OCAN_SafetySelf"));
            commands.Include(CommandPurgeRecords("OCAN_SafetySelfRisks"));
            commands.Include(CommandPurgeRecords("OCAN_SelfCare"));
            commands.Include(CommandPurgeRecords("OCAN_SexualExpression"));
            commands.Include(CommandPurgeRecords("OCAN_SystemData"));
            commands.Include(CommandPurgeRecords("OCAN_Transport"));
            commands.Include(CommandPurgeRecords("OCAN_UserDefinedLookUps"));
            commands.Include(CommandPurgeRecords("OCAN_UserDefinedNurseArea"));
            commands.Include(CommandPurgeRecords("OCAN_UserDefinedSet1"));
            commands.Include(CommandPurgeRecords("OCAN_UserDefinedSet2"));
            commands.Include(CommandPurgeRecords("OCAN_UserDefinedSet3"));
            commands.Include(CommandPurgeRecords("OCAN_UserDefinedSet4"));
            commands.Include(CommandPurgeRecords("OCAN_UserDefinedSet5"));

            commands.Include(CommandPurgeRecords("OCAN_ConditionCategories"));
            commands.Include(CommandPurgeRecords("OCAN_ConditionTreatment"));
            commands.Include(CommandPurgeRecords("OCAN_SummaryActions"));
            commands.Include(CommandPurgeRecords("OCAN_SummaryReferrals"));
            commands.Include(CommandPurgeRecords("OCAN_MISCode"));
            commands.Include(CommandPurgeRecords("OCAN_PhysicalHealthMedical"));
            commands.Include(CommandPurgeRecords("OCAN_Accommodation"));
            commands.Include(CommandPurgeRecords("OCAN_AccommodationActions"));
            commands.Include(CommandPurgeRecords("OCAN_AccommodationLive"));
            commands.Include(CommandPurgeRecords("OCAN_Alcohol"));
            commands.Include(CommandPurgeRecords("OCAN_BasicEducation"));
            commands.Include(CommandPurgeRecords("OCAN_Benefits"));
            commands.Include(CommandPurgeRecords("OCAN_DaytimeActBarrier"));
            commands.Include(CommandPurgeRecords("OCAN_ChildCare"));
            commands.Include(CommandPurgeRecords("OCAN_Comments"));
            commands.Include(CommandPurgeRecords("OCAN_CommentsIssues"));
            commands.Include(CommandPurgeRecords("OCAN_Communication"));
            commands.Include(CommandPurgeRecords("OCAN_Company"));
            commands.Include(CommandPurgeRecords("OCAN_ConditionDiagnosis"));
            commands.Include(CommandPurgeRecords("OCAN_ConditionDisability"));
            commands.Include(CommandPurgeRecords("OCAN_Consumer"));
            commands.Include(CommandPurgeRecords("OCAN_ConsumerCapacity"));
            commands.Include(CommandPurgeRecords("OCAN_ConsumerDiscrimination"));
            commands.Include(CommandPurgeRecords("OCAN_ConsumerImmigration"));
            commands.Include(CommandPurgeRecords("OCAN_ConsumerLegalIssue"));
            commands.Include(CommandPurgeRecords("OCAN_ConsumerLegalStatus"));
            commands.Include(CommandPurgeRecords("OCAN_ConsumerOther"));
            commands.Include(CommandPurgeRecords("OCAN_DaytimeActivities"));
            // Removes this submission's worklist rows. It must stay last, because every earlier
            // statement joins on W3_FileCreateListOCAN_IAR.
            commands.Include(CommandPurgeTempList());

            return commands;
        }

        /// <summary>
        /// Returns null in three cases: no data set, an empty first table, or an empty organization
        /// ID or name. TotalRecordCount is set only when content is actually generated.
        /// </summary>
        private DataSet ExecuteAssessment()
        {
            var data = GetAssessment();

            if (data == null) return null;
            if (data.Tables[0].Rows.Count == 0) return null;
            // GetAssessment filled these fields whenever the first table has rows, so they are
            // non-null at this point. A DBNull column gives an empty string and stops the run
            // here.
            if (OrganizationID.Length == 0 || OrganizationName.Length == 0) return null;

            TotalRecordCount = data.Tables[0].Rows.Count;
            var createXml = new cOCAN_CreateXML(OrganizationID, OrganizationName, IARSubmissionID);

            // Execute receives the full assessment data set plus the settings and returns the
            // submission as a single string, which is then split into lines.
            var result = createXml.Execute(data, FileSettings);

            data = null;

            return GetIARSubmissionRecords(result);
        }

        /// <summary>
        /// Wraps the text in a one-table data set. RecordID auto-numbers from 1 in steps of 1, and
        /// Data holds one line per row.
        /// </summary>
        private DataSet GetIARSubmissionRecords(string submission)
        {
            var dataSet = new DataSet();

            var patientList = new DataTable();
            var column = new DataColumn("RecordID", Type.GetType("System.Int32"));
            column.AutoIncrement = true;
            column.AutoIncrementSeed = 1;
            column.AutoIncrementStep = 1;
            patientList.Columns.Add(column);

            column = new DataColumn("Data", Type.GetType("System.String"));
            patientList.Columns.Add(column);

            // Splitting on '\n' and stripping '\r' treats LF and CRLF text alike. For example,
            // "a\r\nb\r\n" yields three rows: "a", "b" and an empty trailing line.
            var lines = submission.ToString().Split('\n');
            for (var i = 0; i < lines.Length; i++)
            {
                var row = patientList.NewRow();
                row["Data"] = lines[i].Replace("\r", "");
                patientList.Rows.Add(row);
            }

            dataSet.Tables.Add(patientList);

            return dataSet;
        }

        /// <summary>
        /// Resolves the procedure name for the batch year through cGetStoredProcedureNameIAR and
        /// runs it with a 3600 timeout, because the whole batch is assembled in one call.
        /// </summary>
        private DataSet GetAssessment()
        {
            var procName = cGetStoredProcedureNameIAR.Execute("FC_OCAN_Submission", FileSettings[eFileSetting.BatchYear]);
            var command = CreateCommand(eCommandType.StoredProcedure, procName);
            command.CommandTimeout = 3600;
            // The province parameter is just the first character of the institution display
            // setting.
            command.Parameters.Include(new cParameter("@province", ParameterDirection.Input, DbType.String, 1,
                cCommonMethods.Left(FileSettings[eFileSetting.InstitutionDisplay], 1)));
            command.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0,
                FileSettings[eFileSetting.InstitutionSystem]));
            command.Parameters.Include(new cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4,
                FileSettings[eFileSetting.BatchYear]));
            command.Parameters.Include(new cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 4,
                FileSettings[eFileSetting.BatchPeriod]));
            command.Parameters.Include(new cParameter("@dateFrom", ParameterDirection.Input, DbType.String, 10,
                FileSettings[eFileSetting.DateFrom]));
            command.Parameters.Include(new cParameter("@dateTo", ParameterDirection.Input, DbType.String, 10,
                FileSettings[eFileSetting.DateTo]));
            // CareType is passed to the procedure as an integer @Option, and AllowErrorFile is
            // passed the same way as @All.
            var param = cCommonMethods.ParseInteger(FileSettings[eFileSetting.CareType]);
            command.Parameters.Include(new cParameter("@Option", ParameterDirection.Input, DbType.Int32, 0,
                param));
            command.Parameters.Include(new cParameter("@All", ParameterDirection.Input, DbType.Int32, 0,
                cCommonMethods.ParseInteger(FileSettings[eFileSetting.AllowErrorFile])));

            var ds = cDataAccess.GetInstance().RetrieveStatement(command);
            // Only the first row of the first table supplies the organization and submission
            // fields. If no rows come back, the fields keep whatever values they had before.
            if (ds != null && ds.Tables[0].Rows.Count > 0)
            {
                OrganizationID = ds.Tables[0].Rows[0]["OrganizationID"].ToString();
                OrganizationName = ds.Tables[0].Rows[0]["OrganizationName"].ToString();
                IARSubmissionID = ds.Tables[0].Rows[0]["IARSubmissionID"].ToString();
            }

            return ds;
        }

        /// <summary>
        /// Renders a setting as a bare integer literal for SQL text. Null, empty, non-numeric or
        /// out-of-range input gives "0". For example, "2023" gives "2023", "abc" gives "0" and " 42
        /// " gives "42".
        /// </summary>
        private static string SqlNumber(string value)
        {
            return long.TryParse(value, out var number) ? number.ToString() : "0";
        }

        #region setter

        /// <summary>
        /// Copies this submission's worklist rows into SU_IAR_Submited_Record, stamped with the
        /// submission date and time. The left join plus "s.RecordID is null" skips any RecordID/X1
        /// pair already recorded, so reruns add no duplicates.
        /// </summary>
        private ICommand CommandSubmitedRecord(string submissionDate, string submissionTime)
        {
            var sql = new StringBuilder();
            sql.AppendLine(" insert into SU_IAR_Submited_Record([RecordID], [Z1], [X1], [X2], [X30], [AA3], [A1], [AA4], [CIHIDateSent]) ");
            sql.AppendLine(" select l.RecordID, l.Z1, l.X1, l.X2, l.ChartNumber, l.AA3, l.VisitDate, h.ValidateCode, '" + submissionDate + " " + submissionTime + "' ");
            sql.AppendLine(" from W3_FileCreateListOCAN_IAR l left join SU_IAR_Submited_Record s on s.RecordID = l.RecordID and s.X1 = l.X1 ");
            sql.AppendLine(" left join INST_LookUp h on h.RecordID = l.InstitutionNumber ");
            sql.AppendLine(" where l.IARSubmissionID = "+ SqlNumber(IARSubmissionID) + "");
            sql.AppendLine(" and l.BatchYear = "+ SqlNumber(FileSettings[eFileSetting.BatchYear]) + "");
            // Unlike the other setters, this insert is also limited to the current batch period.
            sql.AppendLine(" and l.BatchPeriod = " + cCommonMethods.FormatVarchar(FileSettings[eFileSetting.BatchPeriod]));
            sql.AppendLine(" and s.RecordID is null ");

            return CreateCommand(eCommandType.TextStatement, sql.ToString());
        }

        /// <summary>
        /// Writes the worklist batch year into OCAN_SystemData only where it differs. The isnull(…,
        /// 0) makes rows with a null BatchYear count as different, so they are updated too.
        /// </summary>
        private ICommand CommandSetBatchYear()
        {
            var sql = new StringBuilder();
            sql.AppendLine(" update s set s.BatchYear = l.BatchYear ");
            sql.AppendLine(
                " from [dbo].[OCAN_SystemData] s inner join W3_FileCreateListOCAN_IAR l on s.RecordID = l.RecordID ");
            sql.AppendLine(" where l.IARSubmissionID = "+ SqlNumber(IARSubmissionID) + "");
            sql.AppendLine(" and l.BatchYear = " + SqlNumber(FileSettings[eFileSetting.BatchYear]));
            sql.AppendLine(" and l.BatchYear <> isnull(s.BatchYear, 0) ");

            return CreateCommand(eCommandType.TextStatement, sql.ToString());
        }

        /// <summary>
        /// Stamps each worklisted status row. IsFileCreate gets a code chosen by AppID, while other
        /// AppIDs keep their value. IsCorrect moves 321351→321352, 321353→321354 and 321355→321356.
        /// FileCreateDate is set to today in style 111 (yyyy/mm/dd).
        /// </summary>
        private ICommand CommandStatusFile(string submissionDate, string submissionTime)
        {
            var sql = new StringBuilder();
            sql.AppendLine(
                " update s set s.IsFileCreate = (case l.AppID when 600000 then 321343 when 600001 then 321342 when 600002 then 321341 else s.IsFileCreate end) ");
            sql.AppendLine(
                " , s.IsCorrect = (case s.IsCorrect when 321351 then 321352 when 321353 then 321354 when 321355 then 321356 else s.IsCorrect end) ");
            sql.AppendLine(" , s.FileCreateDate = convert(varchar(20), getdate(), 111) ");
            sql.AppendLine(
                " from [dbo].[VH_Status] s inner join W3_FileCreateListOCAN_IAR l on s.RecordID = l.RecordID ");
            sql.AppendLine(" where l.IARSubmissionID = " + SqlNumber(IARSubmissionID) + "");
            sql.AppendLine(" and l.BatchYear = " + SqlNumber(FileSettings[eFileSetting.BatchYear]) + "");

            return CreateCommand(eCommandType.TextStatement, sql.ToString());
        }

        /// <summary>
        /// Adds one history row of type 193 per distinct worklisted RecordID, carrying the
        /// submission date, time and current user ID.
        /// </summary>
        private ICommand CommandFileCreateHistory(string submissionDate, string submissionTime)
        {
            var sql = new StringBuilder();
            sql.Append(
                " insert into [VH_FileCreateHistory] ([RecordID],[Type],[ProcessDate],[ProcessTime],[UserID]) ");
            sql.Append(" select distinct [RecordID], 193, '" + submissionDate +
                       "', '" + submissionTime + "', ");
            sql.Append(CoreController.CoreControlDetail.User.UserID);
            sql.Append(" from W3_FileCreateListOCAN_IAR where IARSubmissionID = "+ SqlNumber(IARSubmissionID) + "");
            sql.Append(" and BatchYear = ");
            sql.Append(SqlNumber(FileSettings[eFileSetting.BatchYear]));

            return CreateCommand(eCommandType.TextStatement, sql.ToString());
        }

        /// <summary>
        /// Writes a single audit row per run. It gets a new GUID, AppType 600000 and FileType 193,
        /// an empty CareType and FileName, IsReSet 0, and the institution, batch and date settings.
        /// </summary>
        private ICommand CommandFileCreateAudit()
        {
            var sql = new StringBuilder();
            sql.Append(
                "insert into\tAUD_FileCreate ([AuditID],[AppType],[FileType],[CareType],[IsReSet],[InstSystem],[InstNumber],[BatchYear],[BatchPeriod],[DateFrom],[DateTo],[FileName],[CreateDate],[CoderNumber]) values('");
            sql.Append(Guid.NewGuid());
            sql.Append("',");
            sql.Append(600000);
            sql.Append(",");
            sql.Append(193);
            sql.Append(",'',0,");
            sql.Append(SqlNumber(FileSettings[eFileSetting.InstitutionSystem]));
            sql.Append(",");
            sql.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.InstitutionDisplay]));
            sql.Append(",");
            sql.Append(SqlNumber(FileSettings[eFileSetting.BatchYear]));
            sql.Append(",");
            sql.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.BatchPeriod]));
            sql.Append(",");
            sql.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateFrom]));
            sql.Append(",");
            sql.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateTo]));
            sql.Append(",");
            sql.Append("'',getdate(), ");
            sql.Append(CoreController.CoreControlDetail.User.UserID);
            sql.Append(")");

            return CreateCommand(eCommandType.TextStatement, sql.ToString());
        }

        /// <summary>
        /// For each worklisted record flagged deleted, joins its latest operation-5 audit entry to
        /// record who deleted it and when, next to the purge user and the current time.
        /// </summary>
        private ICommand CommandPurgeAudit()
        {
            var sql = new StringBuilder();
            sql.Append(" insert into [AUD_Purge] ");
            sql.Append(" ([ModuleType],[AppID],[RecordID],[InstitutionNumber],[ChartNumber],[FullName],[EncounterNumber],[EncounterSequence],[VisitDate],[VisitTime] ");
            sql.Append(" ,[DeleteUserID],[DeleteCoder],[DeleteDate],[DeleteTime],[PurgeUserID],[PurgeCoder],[PurgeDate],[PurgeTime] ");
            sql.Append(" ,[CIHIDateSent],[BatchYear],[BatchPeriod],[BatchNumber],[AbstractNumber],[IsComplete],[IsValid],[IsFileCreate],[IsFileCorrect],[DeleteReason],UniversalEpisodeIdentifier) ");
            sql.Append(" select 600000, r.AppID, r.RecordID, i.ValidateCode, c.ChartNumber ");
            sql.Append(" , ISNULL(d.LastName, '') + ', ' + ISNULL(d.FirstName, '') + ' ' + ISNULL(d.MiddleName, ''), v.EncounterNumber ");
            // Left-pads the encounter sequence with zeros to three characters. For example, 7
            // becomes "  7" and then "007", and a null sequence becomes "0" and then "000".
            sql.Append(" , REPLACE(SPACE(3 - LEN(ISNULL(CONVERT(VARCHAR(3), v.EncounterSequence), 0))) + ISNULL(CONVERT(VARCHAR(3), EncounterSequence), 0), ' ', '0') ");
            // Delete date and time come from the matched audit row. Style 111 gives yyyy/mm/dd,
            // and style 14 cut to five characters gives hh:mi.
            sql.Append(" , v.VisitDate, v.VisitTime, 0, u.UserDescription, convert(varchar(10), aud.OperationTime, 111), convert(varchar(5), aud.OperationTime, 14) ");
            sql.Append(" , ");
            sql.Append(CoreController.CoreControlDetail.User.UserID);
            sql.Append(" , ");
            sql.Append(cCommonMethods.FormatVarchar(CoreController.CoreControlDetail.User.UserName));
            sql.Append(" , convert(varchar(10), getdate(), 111), convert(varchar(5), getdate(), 14)");
            // BatchPeriod, BatchNumber and AbstractNumber are written as 0. The four status codes
            // are translated to their LU_LookUps ValidateCode.
            sql.Append(" , s.FileCreateDate, a.BatchYear, 0, 0, 0, lu2.ValidateCode, lu3.ValidateCode, lu4.ValidateCode, lu5.ValidateCode ");
            sql.Append(" , isnull(r.DeleteReason, ''), r.UniversalEpisodeIdentifier");
            // Groups AUD_OperationAudit by RecordID to find the latest time of operation 5 for
            // module 600000. The join below uses that time to pick the matching audit row.
            sql.Append(" from (select  RecordID, MAX(OperationTime) as MaxTime from AUD_OperationAudit with(nolock) where ModuleType = 600000 and Operation = 5 group by RecordID) ag ");
            sql.Append(" inner join [W3_FileCreateListOCAN_IAR] l on l.RecordID = ag.RecordID  ");
            sql.Append(" inner join VH_Record r with(nolock)on r.RecordID = l.RecordID ");
            sql.Append(" left join VH_Visit v  with(nolock) on r.RecordID = v.RecordID ");
            sql.Append(" left join VH_Demographic d  with(nolock) on r.RecordID = d.RecordID ");
            sql.Append(" left join VH_Status s  with(nolock) on r.RecordID = s.RecordID ");
            sql.Append(" left join AUD_OperationAudit aud  with(nolock) on r.RecordID = aud.RecordID and aud.OperationTime = ag.MaxTime ");
            sql.Append(" left outer join OCAN_SystemData a  with(nolock) on r.RecordID = a.RecordID ");
            sql.Append(" left outer join HOSP_LookUp h with(nolock) on h.RecordID = ISNULL(r.HospitalID, 0) ");
            sql.Append(" left outer join INST_LookUp i with(nolock) on i.RecordID = ISNULL(v.InstitutionNumber, 0) ");
            sql.Append(" left outer join CPI_Record c with(nolock) on c.RecordID = ISNULL(r.PatientID, 0) ");
            sql.Append(" left outer join LU_LookUps lu2 with(nolock) on lu2.RecordID = ISNULL(s.IsComplete, 0) ");
            sql.Append(" left outer join LU_LookUps lu3 with(nolock) on lu3.RecordID = ISNULL(s.IsValid, 0) ");
            sql.Append(" left outer join LU_LookUps lu4 with(nolock) on lu4.RecordID = ISNULL(s.IsFileCreate, 0) ");
            sql.Append(" left outer join LU_LookUps lu5 with(nolock) on lu5.RecordID = ISNULL(s.IsCorrect, 0) ");
            sql.Append(" left outer join USER_Profile u with(nolock) on u.RecordID = aud.UserID ");
            sql.Append(" where l.IsDeleted = 1 and l.IARSubmissionID = " + SqlNumber(IARSubmissionID));
            sql.Append(" and l.BatchYear = " + SqlNumber(FileSettings[eFileSetting.BatchYear]));

            return CreateCommand(eCommandType.TextStatement, sql.ToString());
        }

        /// <summary>
        /// Builds a delete for the named table, limited to worklist rows with IsDeleted = 1 for
        /// this submission and batch year. Rows of non-deleted records are never touched.
        /// </summary>
        private ICommand CommandPurgeRecords(string tableName)
        {
            var sql = new StringBuilder();
            sql.Append(" ".Trim() + "delete s from [dbo].[" + tableName + "] s inner join W3_FileCreateListOCAN_IAR l on s.RecordID = l.RecordID");
            sql.Append(" where l.IsDeleted = 1 and l.IARSubmissionID = " + SqlNumber(IARSubmissionID));
            sql.Append(" and l.BatchYear = " + SqlNumber(FileSettings[eFileSetting.BatchYear]));

            return CreateCommand(eCommandType.TextStatement, sql.ToString());
        }

        /// <summary>
        /// Clears the whole worklist for this batch year and submission, deleted and non-deleted
        /// rows alike.
        /// </summary>
        private ICommand CommandPurgeTempList()
        {
            var sql = new StringBuilder();
            sql.Append(" delete W3_FileCreateListOCAN_IAR ");
            sql.Append(" where BatchYear = ");
            sql.Append(SqlNumber(FileSettings[eFileSetting.BatchYear]));
            sql.Append(" and IARSubmissionID = "+ SqlNumber(IARSubmissionID) + "");

            return CreateCommand(eCommandType.TextStatement, sql.ToString());
        }

        #endregion
    }
}
