/*
 * Builds a NACRS L1 submit batch file in two stored-procedure passes. The first pass fills a temp
 * table of candidate records for this run. The second pass returns each record's pre-formatted
 * element columns, and these are joined into file lines behind a control header. The temp table
 * name comes from the user name and the current tick count, and it is shared through the file
 * settings. That way the load procedure, the content procedure (from 2022) and the verify-count
 * query all see the same record set. The highest abstract number written is kept as an institution
 * setting per batch year and period, and the next run reads it back as the starting seed.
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
    /// File layout for the NACRS L1 CIHI submit file. It overrides the cFileLayout steps that load
    /// records, count valid ones, build lines and header, and run the follow-up database commands.
    /// </summary>
    public class cFileLayoutSubmitCIHI_NACRS1 : cFileLayout
    {
        /// <summary>
        /// Passes the layout type NACRS1_CIHI_Submit to the base. The base must have filled
        /// FileSettings before the body reads BatchYear from it.
        /// </summary>
        internal cFileLayoutSubmitCIHI_NACRS1(eFileCreateType fileCreateType, ICoreController coreController, IModule module, IFileSettings fileSettings)
            : base(eFileLayoutType.NACRS1_CIHI_Submit, fileCreateType, coreController, module, fileSettings)
        {
            // The element layout depends on the batch year, so a wrong or empty BatchYear selects
            // the element set for whatever year the helper resolves.
            FileElements = cFileElementsCIHI_NACRS1.Execute(FileSettings[eFileSetting.BatchYear]);
            // Starts at 0 so that the first abstract number read in CheckBatchRecordLine replaces
            // it, since that number is compared with greater-than.
            AbstractNumber = 0;
            // For example, user name "abc" at tick 638000000000000000 gives
            // "abc638000000000000000". The tick count keeps two runs by the same user from sharing
            // a table.
            BatchTempTableName = coreController.CoreControlDetail.User.UserName + DateTime.Now.Ticks;
            // Writing the name back into the settings makes it visible to any code that reads
            // FileSettings rather than this private property.
            FileSettings[eFileSetting.BatchTempTableName] = BatchTempTableName;
        }

        /// <summary>
        /// Highest AbstractNumber seen across written lines. PostCreate saves it.
        /// </summary>
        private int AbstractNumber { get; set; }
        /// <summary>
        /// Temp table name set once in the constructor. The load procedure, the 2022+ content
        /// procedure and the verify query all use it.
        /// </summary>
        private String BatchTempTableName { get; set; }

        /// <summary>
        /// Pre summary uses TotalRecordCount and post summary uses VerifyRecordCount. Both counts
        /// come from the base class.
        /// </summary>
        protected override void SetFileSummary()
        {
            PreFileSummary = $"NACRS L1 (submit): total records in batch: {TotalRecordCount}";
            PostFileSummary = $"NACRS L1 (submit): final valid records in batch file: {VerifyRecordCount}";
        }

        /// <summary>
        /// Runs the year-specific load procedure, which receives the temp table name along with the
        /// institution, date range and care type that define the batch.
        /// </summary>
        protected override DataSet GetBatchRecordList()
        {
            // The coder flag travels as the string "0" or "1" but is declared DbType.Int32, so the
            // parameter layer has to convert it.
            String isLORLANIXCoder = "0";
            if (Module.CoreController.CoreControlDetail.User.IsLORLANIXCoder)
            {
                isLORLANIXCoder = "1";
            }

            // The base name "FC_NACRS1_SubmitLoad" is mapped to a procedure name by batch year, so
            // each year can use its own procedure.
            String stdProcName = cGetStoredProcedureNameNACRS.Execute("FC_NACRS1_SubmitLoad", FileSettings[eFileSetting.BatchYear]);
            ICommand command = CreateCommand(eCommandType.StoredProcedure, stdProcName, 60);
            command.Parameters.Include(new cParameter("@tableName", ParameterDirection.Input, DbType.String, 50, BatchTempTableName));
            command.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, FileSettings[eFileSetting.InstitutionSystem]));
            command.Parameters.Include(new cParameter("@dateFrom", ParameterDirection.Input, DbType.String, 10, FileSettings[eFileSetting.DateFrom]));
            command.Parameters.Include(new cParameter("@dateTo", ParameterDirection.Input, DbType.String, 10, FileSettings[eFileSetting.DateTo]));
            command.Parameters.Include(new cParameter("@careType", ParameterDirection.Input, DbType.String, 10, FileSettings[eFileSetting.CareType]));
            command.Parameters.Include(new cParameter("@LORLANIXCoder", ParameterDirection.Input, DbType.Int32, 0, isLORLANIXCoder));

            return cDataAccess.GetInstance().RetrieveStatement(command);
        }

        /// <summary>
        /// Returns an empty string because the record list comes from the stored procedure in
        /// GetBatchRecordList, not from text SQL.
        /// </summary>
        protected override String GetBatchRecordListSQL()
        {
            return "";
        }

        /// <summary>
        /// Builds the count of records that still pass the submit filters after loading. The inner
        /// join to the temp table limits the count to this run's batch.
        /// </summary>
        protected override String GetBatchVerifyCountSQL()
        {
            // When error files are allowed, no count query is built and an empty string is
            // returned.
            if (FileSettings[eFileSetting.AllowErrorFile] == "1")
                return "";

            StringBuilder commandText = new StringBuilder();
            commandText.Append(" select count(v.RecordID) ");
            // The joins require status, visit and patient rows to exist. A record missing any of
            // them is not counted.
            commandText.Append(" from VH_Record r with (nolock) inner join VH_Status s with (nolock) on r.RecordID = s.RecordID inner join VH_Visit v with (nolock) on r.RecordID = v.RecordID inner join CPI_Record c with (nolock) on r.PatientID = c.RecordID ");
            commandText.Append("  inner join [");
            // Doubling "]" keeps the name inside the bracketed identifier, and a null name becomes
            // the empty string before the replace.
            commandText.Append((BatchTempTableName ?? "").Replace("]", "]]"));
            commandText.Append("] bt with (nolock) on r.RecordID = bt.RecordID ");
            commandText.Append(" left join LU_MISCodes m with (nolock) on v.MISCode = m.RecordID ");
            commandText.Append(" where (r.IsProfile is null or r.IsProfile = 0) and r.AppType = 30000 ");
            commandText.Append(" and (r.IsDelete is null or r.IsDelete = 0) ");
            commandText.Append(" and s.IsCorrect = 4011 ");
            commandText.Append(" and s.IsFileCreate = 4001 ");
            commandText.Append(" and (s.IsLiteSubmit is null or s.IsLiteSubmit in (0, 4552)) ");
            commandText.Append(" and m.AmCareGroup = 'ED' ");
            commandText.Append(" and v.InstitutionNumber = ");
            // The institution is parsed to a number and appended bare, while the dates go through
            // FormatVarchar.
            commandText.Append(cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]));
            commandText.Append(" and v.AdmitDate between ");
            commandText.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateFrom]));
            commandText.Append(" and ");
            commandText.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateTo]));

            // For care type "B-E-O", a record counts only if one of its diagnosis rows has a
            // validate code whose first four characters are in the listed set.
            if (FileSettings[eFileSetting.CareType] == "B-E-O")
            {
                commandText.Append(" and exists (select er.RecordID ");
                commandText.Append(" from VH_Record er with (nolock) inner join VH_Status es with (nolock) on er.RecordID = es.RecordID inner join VH_Visit ev with (nolock) on er.RecordID = ev.RecordID ");
                commandText.Append(" left join LU_MISCodes em with (nolock) on ev.MISCode = em.RecordID ");
                commandText.Append(" left join NACRS_Diagnosis dg with (nolock) on dg.RecordID = er.RecordID ");
                commandText.Append(" left join ICD_Diagnosis10 icd with (nolock) on dg.Code = icd.RecordID ");
                commandText.Append(" left join LU_LookUps lup with (nolock) on dg.Prefix = lup.RecordID ");
                commandText.Append(" where (er.IsProfile is null or er.IsProfile = 0) and r.AppType = 30000 ");
                commandText.Append(" and (er.IsDelete is null or er.IsDelete = 0) ");
                commandText.Append(" and es.IsCorrect = 4011 ");
                commandText.Append(" and es.IsFileCreate = 4001 ");
                commandText.Append(" and (es.IsLiteSubmit is null or es.IsLiteSubmit in (0, 4552)) ");
                commandText.Append(" and em.AmCareGroup = 'ED' ");
                commandText.Append(" and ev.InstitutionNumber = ");
                commandText.Append(cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]));
                commandText.Append(" and ev.AdmitDate between ");
                commandText.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateFrom]));
                commandText.Append(" and ");
                commandText.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateTo]));
                commandText.Append(" and left(icd.ValidateCode, 4) in ('T400', 'T401', 'T402', 'T403', 'T404', 'T406') ");
                // Before batch year 2020, the prefix lookup must also be absent or not 'Q'. From
                // 2020 on, the prefix is not checked.
                if (cCommonMethods.ParseInteger(FileSettings[eFileSetting.BatchYear]) < 2020)
                {
                    commandText.Append(" and (lup.ValidateCode is null or lup.ValidateCode <> 'Q')  ");
                }
                // Correlates the subquery to the outer record, so the EXISTS is tested per counted
                // record.
                commandText.Append(" and r.RecordID = er.RecordID) ");
            }
            else if (FileSettings[eFileSetting.CareType] == "B-C19")
            {
                commandText.Append(" and m.AmCareGroup = 'ED' ");
                commandText.Append(" and exists (select er.RecordID ");
                commandText.Append(" from VH_Record er with (nolock) inner join VH_Status es with (nolock) on er.RecordID = es.RecordID inner join VH_Visit ev with (nolock) on er.RecordID = ev.RecordID ");
                commandText.Append(" left join LU_MISCodes em with (nolock) on ev.MISCode = em.RecordID ");
                commandText.Append(" left join NACRS_Diagnosis dg with (nolock) on dg.RecordID = er.RecordID ");
                commandText.Append(" left join ICD_Diagnosis10 icd with (nolock) on dg.Code = icd.RecordID ");
                commandText.Append(" left join LU_LookUps lup with (nolock) on dg.Prefix = lup.RecordID ");
                commandText.Append(" where (er.IsProfile is null or er.IsProfile = 0) and r.AppType = 30000 ");
                commandText.Append(" and (er.IsDelete is null or er.IsDelete = 0) ");
                commandText.Append(" and es.IsCorrect = 4011 ");
                commandText.Append(" and es.IsFileCreate = 4001 ");
                commandText.Append(" and (es.IsLiteSubmit is null or es.IsLiteSubmit in (0, 4552)) ");
                commandText.Append(" and em.AmCareGroup = 'ED' ");
                commandText.Append(" and ev.InstitutionNumber = ");
                commandText.Append(cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]));
                commandText.Append(" and ev.AdmitDate between ");
                commandText.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateFrom]));
                commandText.Append(" and ");
                commandText.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateTo]));
                commandText.Append(" and left(icd.ValidateCode, 4) in ('U071', 'U072') ");
                commandText.Append(" and r.RecordID = er.RecordID) ");
            }

            // Applied after either care-type branch, so every count excludes the listed IsValid
            // values while still keeping rows where IsValid is null.
            commandText.Append(" and (s.IsValid is null or s.IsValid not in (3981, 3984, 3985, 3986)) ");

            return commandText.ToString();
        }

        /// <summary>
        /// No grouper count query exists for this layout.
        /// </summary>
        protected override String GetBatchGrouperCountSQL()
        {
            return "";
        }

        /// <summary>
        /// Runs the year-specific content procedure, which returns one row per record with
        /// pre-formatted element columns and an AbstractNumber.
        /// </summary>
        protected override DataSet GetBatchFileContent()
        {
            String isLORLANIXCoder = "0";
            // The seed is fetched before the command is built, so the procedure numbers abstracts
            // starting from the larger of the saved and computed values.
            int abstractNumberSeed = GetAbstractNumberSeed();
            if (Module.CoreController.CoreControlDetail.User.IsLORLANIXCoder)
            {
                isLORLANIXCoder = "1";
            }

            String stdProcName = cGetStoredProcedureNameNACRS.Execute("FC_NACRS1_Submit", FileSettings[eFileSetting.BatchYear]);
            ICommand command = CreateCommand(eCommandType.StoredProcedure, stdProcName, 60);
            // Only procedures for batch year 2022 and later take the temp table name. Earlier
            // procedures get one parameter fewer.
            if (cCommonMethods.ParseInteger(FileSettings[eFileSetting.BatchYear]) >= 2022)
            {
                command.Parameters.Include(new cParameter("@tableName", ParameterDirection.Input, DbType.String, 50, BatchTempTableName));
            }
            // The province parameter is the first character of InstitutionDisplay, for example "A"
            // from "A1234".
            command.Parameters.Include(new cParameter("@province", ParameterDirection.Input, DbType.String, 1, cCommonMethods.Left(FileSettings[eFileSetting.InstitutionDisplay], 1)));
            command.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, FileSettings[eFileSetting.InstitutionSystem]));
            command.Parameters.Include(new cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, FileSettings[eFileSetting.BatchYear]));
            command.Parameters.Include(new cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 2, FileSettings[eFileSetting.BatchPeriod]));
            command.Parameters.Include(new cParameter("@dateFrom", ParameterDirection.Input, DbType.String, 10, FileSettings[eFileSetting.DateFrom]));
            command.Parameters.Include(new cParameter("@dateTo", ParameterDirection.Input, DbType.String, 10, FileSettings[eFileSetting.DateTo]));
            command.Parameters.Include(new cParameter("@careType", ParameterDirection.Input, DbType.String, 10, FileSettings[eFileSetting.CareType]));
            command.Parameters.Include(new cParameter("@abstractNumberI", ParameterDirection.Input, DbType.Int32, 0, abstractNumberSeed));
            command.Parameters.Include(new cParameter("@LORLANIXCoder", ParameterDirection.Input, DbType.Int32, 0, isLORLANIXCoder));

            return cDataAccess.GetInstance().RetrieveStatement(command);
        }

        /// <summary>
        /// Adds the control header with the record count passed in by the base class. The period is
        /// left-padded to two digits, so "3" becomes "03".
        /// </summary>
        protected override void PreProcessFileHeader(cFileRecords fileRecords, int recordCount)
        {
            fileRecords.Include(cControlHeaderCIHI_NACRS.Execute(FileSettings[eFileSetting.InstitutionDisplay],
                FileSettings[eFileSetting.BatchYear],
                FileSettings[eFileSetting.BatchPeriod].PadLeft(2, '0'),
                recordCount.ToString(),
                FileSettings[eFileSetting.PeriodClosure],
                FileSettings[eFileSetting.InstitutionSystem]
                ));
        }

        /// <summary>
        /// Turns one content row into one file line and tracks the highest abstract number written.
        /// </summary>
        protected override void CheckBatchRecordLine(Int64 recordID, DataRow content, cFileRecords fileRecords)
        {
            // In verify-only mode, no line is added and AbstractNumber is not raised, so
            // PostCreate would save 0.
            if (cCommonMethods.ParseBoolean(FileSettings[eFileSetting.BatchVerifyOnly]))
                return;

            // Read before the line is built. A missing or unparseable value yields whatever
            // ParseInteger returns for bad input.
            int abstractNumber = cCommonMethods.ParseInteger(content["AbstractNumber"].ToString());

            // Column order is the file's element order. Each value goes through ToString, so a
            // DBNull column adds an empty string rather than failing.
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
            // From batch year 2022, two more element groups follow BloodElements2. Earlier years
            // stop there, so their rows need not have these columns.
            if (cCommonMethods.ParseInteger(FileSettings[eFileSetting.BatchYear]) >= 2022)
            {
                record.Append(content["EDVSElements"].ToString());
                record.Append(content["Fiscal2022Elements"].ToString());
            }            

            fileRecords.Include(record.ToString());
            // Keeps the maximum. For example, rows with 12, 15 and 13 leave AbstractNumber at 15.
            if (abstractNumber > AbstractNumber)
                AbstractNumber = abstractNumber;
        }

        /// <summary>
        /// Builds, in order, the status, completion, abstract, assessment, history and audit
        /// commands. The first five select records from W3_FileCreateRecordList by layout 135,
        /// institution, batch year and period.
        /// </summary>
        protected override ICommands BatchRecordCommands()
        {
            cCommands commands = new cCommands();
            commands.Include(CommandStatus());
            commands.Include(CommandStatusComplete());
            commands.Include(CommandAbstract());
            commands.Include(CommandAssessment());
            commands.Include(CommandFileCreateHistory());
            commands.Include(CommandFileCreateAudit());
            return commands;
        }

        /// <summary>
        /// Marks the batch's records with file-create status 4003 and lite-submit 4552.
        /// </summary>
        private ICommand CommandStatus()
        {
            StringBuilder commandText = new StringBuilder();
            // Style 111 renders the date as yyyy/mm/dd text, without a time part.
            commandText.Append(" update s set s.IsFileCreate = 4003, s.IsLiteSubmit = 4552, s.FileCreateDate = convert(varchar(10), GETDATE(), 111) ");
            commandText.Append(" from [VH_Status] s inner join W3_FileCreateRecordList l on s.RecordID = l.RecordID ");
            commandText.Append(" where l.LayoutType = 135 and l.InstitutionNumber = ");
            commandText.Append(cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]));
            commandText.Append(" and l.BatchYear = ");
            commandText.Append(cCommonMethods.ParseInteger(FileSettings[eFileSetting.BatchYear]));
            commandText.Append(" and l.BatchPeriod = ");
            commandText.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.BatchPeriod]));

            return CreateCommand(eCommandType.TextStatement, commandText.ToString(), 60);
        }

        /// <summary>
        /// Sets the completion code 3995, but skips rows already at 3991, so those keep their
        /// value.
        /// </summary>
        private ICommand CommandStatusComplete()
        {
            StringBuilder commandText = new StringBuilder();
            commandText.Append(" update s set s.IsComplete = 3995");
            commandText.Append(" from [VH_Status] s inner join W3_FileCreateRecordList l on s.RecordID = l.RecordID ");
            commandText.Append(" where s.IsComplete <> 3991 and l.LayoutType = 135 and l.InstitutionNumber = ");
            commandText.Append(cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]));
            commandText.Append(" and l.BatchYear = ");
            commandText.Append(cCommonMethods.ParseInteger(FileSettings[eFileSetting.BatchYear]));
            commandText.Append(" and l.BatchPeriod = ");
            commandText.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.BatchPeriod]));

            return CreateCommand(eCommandType.TextStatement, commandText.ToString(), 60);
        }

        /// <summary>
        /// Copies the batch year, period ID and abstract number from the record list onto each
        /// abstract, which ties the abstract to the submitted batch.
        /// </summary>
        private ICommand CommandAbstract()
        {
            StringBuilder commandText = new StringBuilder();
            commandText.Append(" update a set a.BatchYear = l.BatchYear, a.BatchPeriod = l.BatchPeriodID, a.AbstractNumber = l.AbstractNumber ");
            commandText.Append(" from NACRS_Abstract a inner join W3_FileCreateRecordList l on a.RecordID = l.RecordID ");
            commandText.Append(" where l.LayoutType = 135 and l.InstitutionNumber = ");
            commandText.Append(cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]));
            commandText.Append(" and l.BatchYear = ");
            commandText.Append(cCommonMethods.ParseInteger(FileSettings[eFileSetting.BatchYear]));
            commandText.Append(" and l.BatchPeriod = ");
            commandText.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.BatchPeriod]));

            return CreateCommand(eCommandType.TextStatement, commandText.ToString(), 60);
        }

        /// <summary>
        /// Sets SubmissionLevelCode to 3471 on the batch's assessment rows.
        /// </summary>
        private ICommand CommandAssessment()
        {
            StringBuilder commandText = new StringBuilder();
            commandText.Append(" update a set a.SubmissionLevelCode = 3471 ");
            commandText.Append(" from [NACRS_Assessment] a inner join W3_FileCreateRecordList l on a.RecordID = l.RecordID ");
            commandText.Append(" where l.LayoutType = 135 and l.InstitutionNumber = ");
            commandText.Append(cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]));
            commandText.Append(" and l.BatchYear = ");
            commandText.Append(cCommonMethods.ParseInteger(FileSettings[eFileSetting.BatchYear]));
            commandText.Append(" and l.BatchPeriod = ");
            commandText.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.BatchPeriod]));

            return CreateCommand(eCommandType.TextStatement, commandText.ToString(), 60);
        }

        /// <summary>
        /// Inserts one history row per listed record, with type 135, the current user's ID and the
        /// process date and time.
        /// </summary>
        private ICommand CommandFileCreateHistory()
        {
            StringBuilder commandText = new StringBuilder();
            commandText.Append(" insert into [VH_FileCreateHistory] ([RecordID],[Type],[ProcessDate],[ProcessTime],[UserID]) ");
            // Style 14 gives hh:mi:ss:mmm, and varchar(5) cuts it to hh:mi. For example,
            // 14:07:33:120 becomes 14:07.
            commandText.Append(" select [RecordID], 135, convert(varchar(10), GETDATE(), 111), convert(varchar(5), GETDATE(), 14), ");
            commandText.Append(CoreController.CoreControlDetail.User.UserID);
            commandText.Append(" from W3_FileCreateRecordList where LayoutType = 135 and InstitutionNumber = ");
            commandText.Append(cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]));
            commandText.Append(" and BatchYear = ");
            commandText.Append(cCommonMethods.ParseInteger(FileSettings[eFileSetting.BatchYear]));
            commandText.Append(" and BatchPeriod = ");
            commandText.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.BatchPeriod]));

            return CreateCommand(eCommandType.TextStatement, commandText.ToString(), 60);
        }

        /// <summary>
        /// Inserts a single audit row for the whole file. A new Guid is used as AuditID each time
        /// the command is built.
        /// </summary>
        private ICommand CommandFileCreateAudit()
        {
            StringBuilder commandText = new StringBuilder();
            commandText.Append("insert into\tAUD_FileCreate ([AuditID],[AppType],[FileType],[CareType],[IsReSet],[InstSystem],[InstNumber],[BatchYear],[BatchPeriod],[DateFrom],[DateTo],[FileName],[CreateDate],[CoderNumber]) values('");
            // The Guid is written inside single quotes as text.
            commandText.Append(Guid.NewGuid());
            commandText.Append("',");
            commandText.Append(30000);
            commandText.Append(",");
            commandText.Append(135);
            // CareType is written as an empty string and IsReSet as 0 whatever the settings hold.
            // The province value goes into the InstNumber column.
            commandText.Append(",'',0,");
            commandText.Append(cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]));
            commandText.Append(",");
            commandText.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.InstitutionDisplay]));
            commandText.Append(",");
            commandText.Append(cCommonMethods.ParseInteger(FileSettings[eFileSetting.BatchYear]));
            commandText.Append(",");
            commandText.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.BatchPeriod]));
            commandText.Append(",");
            commandText.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateFrom]));
            commandText.Append(",");
            commandText.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateTo]));
            commandText.Append($",{cCommonMethods.Left(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.FileName]), 250)}");
            commandText.Append(", getdate(), ");
            commandText.Append(CoreController.CoreControlDetail.User.UserID);
            commandText.Append(")");

            return CreateCommand(eCommandType.TextStatement, commandText.ToString(), 60);
        }

        /// <summary>
        /// Returns the larger of the saved abstract number for this batch year and period and the
        /// one computed from the period dates.
        /// </summary>
        private int GetAbstractNumberSeed()
        {
            // The key joins year and period without padding. For example, year "2023" and period
            // "05" give "NACRS_Abstract_Number_202305", which is the same key PostCreate writes.
            String instSetting = "NACRS_Abstract_Number_" + FileSettings[eFileSetting.BatchYear] + FileSettings[eFileSetting.BatchPeriod];
            int absNumber1 = cCommonMethods.ParseInteger(cSelectInstitutionSetting.Execute(cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]), instSetting));
            int absNumber2 = cGetNextAbstractNumberNACRS.Execute(FileSettings[eFileSetting.InstitutionSystem], FileSettings[eFileSetting.PeriodDateFrom], FileSettings[eFileSetting.PeriodDateTo]);

            // For example, a saved 40 and a computed 37 return 40. On a tie, the saved value is
            // returned, which is the same number.
            if (absNumber2 > absNumber1)
                return absNumber2;
            else
                return absNumber1;
        }

        /// <summary>
        /// Saves the highest abstract number written under the same per-year, per-period key that
        /// GetAbstractNumberSeed reads.
        /// </summary>
        public override void PostCreate()
        {
            String instSetting = "NACRS_Abstract_Number_" + FileSettings[eFileSetting.BatchYear] + FileSettings[eFileSetting.BatchPeriod];
            // Deleting first means the save leaves a single value for the key rather than adding a
            // second one.
            cDeleteInstitutionSetting.Execute(cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]), instSetting);
            cSaveInstitutionSetting.Execute(cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]), instSetting, AbstractNumber.ToString());
        }
    }
}
