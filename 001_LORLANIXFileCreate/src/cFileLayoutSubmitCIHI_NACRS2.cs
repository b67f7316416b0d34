/*
 * Builds a fixed-layout submission batch file from one institution's visit records for a batch
 * year, period, date range and care type. The constructor derives a per-run temp table name and
 * stores it in the settings. The load procedure is given that table name, the verify count query
 * inner-joins that table, and from batch year 2022 the content procedure is also given it. Each
 * returned row is packed into one file line, and the highest abstract number seen is tracked.
 * PostCreate saves that number as an institution setting, which GetAbstractNumberSeed reads back
 * as a floor the next time a file is built for the same year and period. The status, abstract,
 * assessment, history and audit commands all select their rows from W3_FileCreateRecordList by
 * layout 137, institution, year and period.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using System;
using System.Data;
using System.Text;

namespace LORLANIX.FileCreate
{
    /// <summary>
    /// Layout for the submit file; the base class is given the fixed layout type NACRS2_CIHI_Submit
    /// along with the caller's settings.
    /// </summary>
    public class cFileLayoutSubmitCIHI_NACRS2 : cFileLayout
    {
        /// <summary>
        /// Sets up per-run state: element definitions, a zeroed abstract number tracker and the
        /// temp table name shared by the load procedure, the count query and the content procedure.
        /// </summary>
        internal cFileLayoutSubmitCIHI_NACRS2(eFileCreateType fileCreateType, ICoreController coreController, IModule module, IFileSettings fileSettings) :
            base(eFileLayoutType.NACRS2_CIHI_Submit, fileCreateType, coreController, module, fileSettings)
        {
            // Element definitions depend on the batch year string, so a different year can produce
            // a different set of elements.
            FileElements = cFileElementsCIHI_NACRS2.Execute(FileSettings[eFileSetting.BatchYear]);
            // Starts at zero and only grows in CheckBatchRecordLine; if no line is packed,
            // PostCreate saves "0".
            AbstractNumber = 0;
            // User name plus the current tick count, for example "jdoe" and 638000000000000000
            // give "jdoe638000000000000000", so two runs by one user differ unless they start in
            // the same tick.
            BatchTempTableName = coreController.CoreControlDetail.User.UserName + DateTime.Now.Ticks.ToString();
            // Writing the name back into FileSettings lets anything reading the settings see the
            // same temp table this instance uses.
            FileSettings[eFileSetting.BatchTempTableName] = BatchTempTableName;
        }

        /// <summary>
        /// Highest AbstractNumber column value among packed lines; it is persisted by PostCreate.
        /// </summary>
        private int AbstractNumber { get; set; }
        /// <summary>
        /// Name of the per-run temp table; it is set once in the constructor and read by three
        /// methods.
        /// </summary>
        private string BatchTempTableName { get; set; }

        /// <summary>
        /// Summary texts read TotalRecordCount and VerifyRecordCount, so they reflect whatever
        /// counts are held when this runs.
        /// </summary>
        protected override void SetFileSummary()
        {
            PreFileSummary = $"NACRS L2 (submit): total records in batch: {TotalRecordCount}";
            PostFileSummary = $"NACRS L2 (submit): final valid records in batch file: {VerifyRecordCount}";
        }
        /// <summary>
        /// Loads the candidate records through a year-specific stored procedure and passes it the
        /// temp table name, which the verify count query joins.
        /// </summary>
        protected override DataSet GetBatchRecordList()
        {
            //new parameter to distinguish LORLANIX coder and nacrs lite coder. 2021-01-14
            string isLORLANIXCoder = "0";
            // The coder flag is built as "0" or "1" and passed as an Int32 parameter, so only
            // these two strings reach the procedure.
            if (Module.CoreController.CoreControlDetail.User.IsLORLANIXCoder)
            {
                isLORLANIXCoder = "1";
            }

            // The procedure name is resolved from a base name and the batch year, so each year can
            // map to its own procedure.
            string storedMethod = cGetStoredProcedureNameNACRS.Execute("FC_NACRS2_SubmitLoad", FileSettings[eFileSetting.BatchYear]);

            ICommand command = CreateCommand(eCommandType.StoredProcedure, storedMethod, 60);
            command.Parameters.Include(new cParameter("@tableName", ParameterDirection.Input, DbType.String, 50, BatchTempTableName));
            command.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, FileSettings[eFileSetting.InstitutionSystem]));
            command.Parameters.Include(new cParameter("@dateFrom", ParameterDirection.Input, DbType.String, 10, FileSettings[eFileSetting.DateFrom]));
            command.Parameters.Include(new cParameter("@dateTo", ParameterDirection.Input, DbType.String, 10, FileSettings[eFileSetting.DateTo]));
            command.Parameters.Include(new cParameter("@careType", ParameterDirection.Input, DbType.String, 10, FileSettings[eFileSetting.CareType]));
            command.Parameters.Include(new cParameter("@LORLANIXCoder", ParameterDirection.Input, DbType.Int32, 0, isLORLANIXCoder));
            return cDataAccess.GetInstance().RetrieveStatement(command);
        }
        /// <summary>
        /// Empty because the record list comes from the stored procedure in GetBatchRecordList
        /// rather than from ad hoc SQL.
        /// </summary>
        protected override string GetBatchRecordListSQL()
        {
            return "";
        }
        /// <summary>
        /// Builds a count of records that pass the checks; returning "" when AllowErrorFile is "1"
        /// gives no verify query at all.
        /// </summary>
        protected override string GetBatchVerifyCountSQL()
        {
            if (FileSettings[eFileSetting.AllowErrorFile] == "1")
            {
                return "";
            }
            StringBuilder queryString = new StringBuilder();
            queryString.Append(" select count(v.RecordID) ");

            #region BODY - JOINED IN BATCH RECORDS STRING NOW
            // The inner join to the temp table (bt) restricts the count to records the load
            // procedure placed in that table.
            queryString.Append(" from VH_Record r with (nolock) inner join VH_Status s with (nolock) on r.RecordID = s.RecordID inner join VH_Visit v with (nolock) on r.RecordID = v.RecordID inner join CPI_Record c with (nolock) on r.PatientID = c.RecordID ");
            queryString.Append("  inner join [");
            // Doubling "]" keeps the name inside the bracketed identifier, so a user name
            // containing "]" cannot end the identifier early.
            queryString.Append(BatchTempTableName.Replace("]", "]]"));
            queryString.Append("] bt with (nolock) on r.RecordID = bt.RecordID ");
            // The later test m.AmCareGroup = 'ED' rejects rows with no matching MIS code, so this
            // left join keeps only matched rows.
            queryString.Append(" left join LU_MISCodes m with (nolock) on v.MISCode = m.RecordID ");
            #endregion
            #region connections
            // Profile and deleted flags are tested for both null and 0, so records with unset
            // flags are still counted.
            queryString.Append(" where (r.IsProfile is null or r.IsProfile = 0) and r.AppType = 30000 ");
            queryString.Append(" and (r.IsDelete is null or r.IsDelete = 0) ");
            queryString.Append(" and s.IsCorrect = 4011 ");
            queryString.Append(" and s.IsFileCreate = 4001 ");
            queryString.Append(" and (s.IsLiteSubmit is null or s.IsLiteSubmit in (0, 4552)) ");
            queryString.Append(" and m.AmCareGroup = 'ED' ");
            queryString.Append(" and v.InstitutionNumber = ");
            // The institution is inserted as the result of ParseLong, so only a number goes into
            // this part of the text.
            queryString.Append(cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]));
            queryString.Append(" and v.AdmitDate between ");
            queryString.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateFrom]));
            queryString.Append(" and ");
            queryString.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateTo]));
            #endregion
            #region FILTER BY VISITS WITH RELEVANT OUTPATIENT DIAGNOSES OPTION
            // For care type "B-E-O", a correlated EXISTS keeps only records that also have a
            // diagnosis whose code starts with one of the listed values.
            if (FileSettings[eFileSetting.CareType] == "B-E-O")
            {
                queryString.Append(" and exists (select er.RecordID ");
                queryString.Append(" from VH_Record er with (nolock) inner join VH_Status es with (nolock) on er.RecordID = es.RecordID inner join VH_Visit ev with (nolock) on er.RecordID = ev.RecordID ");
                queryString.Append(" left join LU_MISCodes em with (nolock) on ev.MISCode = em.RecordID ");
                queryString.Append(" left join NACRS_Diagnosis dg with (nolock) on dg.RecordID = er.RecordID ");
                queryString.Append(" left join ICD_Diagnosis10 icd with (nolock) on dg.Code = icd.RecordID ");
                queryString.Append(" left join LU_LookUps lup with (nolock) on dg.Prefix = lup.RecordID ");
                queryString.Append(" where (er.IsProfile is null or er.IsProfile = 0) and r.AppType = 30000 ");
                queryString.Append(" and (er.IsDelete is null or er.IsDelete = 0) ");
                queryString.Append(" and es.IsCorrect = 4011 ");
                queryString.Append(" and es.IsFileCreate = 4001 ");
                queryString.Append(" and (es.IsLiteSubmit is null or es.IsLiteSubmit in (0, 4552)) ");
                queryString.Append(" and em.AmCareGroup = 'ED' ");
                queryString.Append(" and ev.InstitutionNumber = ");
                queryString.Append(cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]));
                queryString.Append(" and ev.AdmitDate between ");
                queryString.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateFrom]));
                queryString.Append(" and ");
                queryString.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateTo]));
                // left(..., 4) compares only the first four characters, so a code such as "T4012"
                // matches "T401".
                queryString.Append(" and left(icd.ValidateCode, 4) in ('T400', 'T401', 'T402', 'T403', 'T404', 'T406') ");
                #region changed on May 6, 2020
                // The prefix check is added only for years below 2020; "2019" parses to 2019 and
                // adds it, while "2020" does not.
                if (cCommonMethods.ParseInteger(FileSettings[eFileSetting.BatchYear]) < 2020)
                {
                    queryString.Append(" and (lup.ValidateCode is null or lup.ValidateCode <> 'Q')  ");//revised on 2020-03-10
                }
                #endregion

                // This correlation ties the subquery to the outer record; without it the EXISTS
                // would test any record in the range.
                queryString.Append(" and r.RecordID = er.RecordID) ");
            }
            #endregion
            #region filter by c19 diagnosis - 2020-04-30
            else if (FileSettings[eFileSetting.CareType] == "B-C19")
            {
                // For care type "B-C19", a record qualifies when either its diagnosis or its
                // discharge diagnosis starts with one of the two listed codes.
                queryString.Append(" and m.AmCareGroup = 'ED' ");
                queryString.Append(" and exists (select er.RecordID ");
                queryString.Append(" from VH_Record er with (nolock) inner join VH_Status es with (nolock) on er.RecordID = es.RecordID inner join VH_Visit ev with (nolock) on er.RecordID = ev.RecordID ");
                queryString.Append(" left join LU_MISCodes em with (nolock) on ev.MISCode = em.RecordID ");
                queryString.Append(" left join NACRS_Diagnosis dg with (nolock) on dg.RecordID = er.RecordID ");
                queryString.Append(" left join ICD_Diagnosis10 icd with (nolock) on dg.Code = icd.RecordID ");
                queryString.Append(" left join NACRS_DischargeDiagnosis ddg with (nolock) on ddg.RecordID = er.RecordID ");
                queryString.Append(" left join ICD_Diagnosis10 icd2 with (nolock) on ddg.DischargeDiagnosis = icd2.RecordID ");
                queryString.Append(" where (er.IsProfile is null or er.IsProfile = 0) and r.AppType = 30000 ");
                queryString.Append(" and (er.IsDelete is null or er.IsDelete = 0) ");
                queryString.Append(" and es.IsCorrect = 4011 ");
                queryString.Append(" and es.IsFileCreate = 4001 ");
                queryString.Append(" and (es.IsLiteSubmit is null or es.IsLiteSubmit in (0, 4552)) ");
                queryString.Append(" and em.AmCareGroup = 'ED' ");
                queryString.Append(" and ev.InstitutionNumber = ");
                queryString.Append(cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]));
                queryString.Append(" and ev.AdmitDate between ");
                queryString.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateFrom]));
                queryString.Append(" and ");
                queryString.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateTo]));
                // The parentheses group the two code tests so the OR does not loosen the AND
                // conditions before it.
                queryString.Append(" and (left(icd.ValidateCode, 4) in ('U071', 'U072') ");
                queryString.Append(" or left(icd2.ValidateCode, 4) in ('U071', 'U072')) ");
                queryString.Append(" and r.RecordID = er.RecordID) ");
            }
            #endregion
            // Appended after either branch, so the validity exclusion applies to every care type,
            // including ones with no extra filter.
            queryString.Append(" and (s.IsValid is null or s.IsValid not in (3981, 3984, 3985, 3986)) ");
            return queryString.ToString();
        }
        /// <summary>
        /// No grouper count query is used for this layout.
        /// </summary>
        protected override string GetBatchGrouperCountSQL()
        {
            return "";
        }
        /// <summary>
        /// Runs the year-specific content procedure, which returns one row of packed element
        /// columns per record, numbered from the abstract number seed.
        /// </summary>
        protected override DataSet GetBatchFileContent()
        {
            // The seed is the larger of the saved setting and the next number reported by the
            // database, computed once per call.
            int abstractNumber = GetAbstractNumberSeed();

            //new parameter to distinguish LORLANIX coder and nacrs lite coder. 2021-01-14
            string isLORLANIXCoder = "0";
            if (Module.CoreController.CoreControlDetail.User.IsLORLANIXCoder)
            {
                isLORLANIXCoder = "1";
            }

            string storedProcedure = cGetStoredProcedureNameNACRS.Execute("FC_NACRS2_Submit", FileSettings[eFileSetting.BatchYear]);

            ICommand command = CreateCommand(eCommandType.StoredProcedure, storedProcedure, 60);

            //new parameter
            if (cCommonMethods.ParseInteger(FileSettings[eFileSetting.BatchYear]) >= 2022)
                command.Parameters.Include(new cParameter("@tableName", ParameterDirection.Input, DbType.String, 50, BatchTempTableName));

            // The province is the first character of the institution display value and fits the
            // declared size of 1.
            command.Parameters.Include(new cParameter("@province", ParameterDirection.Input, DbType.String, 1, cCommonMethods.Left(FileSettings[eFileSetting.InstitutionDisplay], 1)));
            // Institution, year, period and date range are passed straight from settings; the
            // batch year is sent as a 4-character string.
            command.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, FileSettings[eFileSetting.InstitutionSystem]));
            command.Parameters.Include(new cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, FileSettings[eFileSetting.BatchYear]));
            command.Parameters.Include(new cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 2, FileSettings[eFileSetting.BatchPeriod]));
            command.Parameters.Include(new cParameter("@dateFrom", ParameterDirection.Input, DbType.String, 10, FileSettings[eFileSetting.DateFrom]));
            command.Parameters.Include(new cParameter("@dateTo", ParameterDirection.Input, DbType.String, 10, FileSettings[eFileSetting.DateTo]));
            command.Parameters.Include(new cParameter("@careType", ParameterDirection.Input, DbType.String, 10, FileSettings[eFileSetting.CareType]));
            // The seed goes in as @abstractNumberI; the numbers the procedure hands out come back
            // in the AbstractNumber column.
            command.Parameters.Include(new cParameter("@abstractNumberI", ParameterDirection.Input, DbType.Int32, 0, abstractNumber));

            //new parameter to distinguish LORLANIX coder and nacrs lite coder. 2021-01-14
            command.Parameters.Include(new cParameter("@LORLANIXCoder", ParameterDirection.Input, DbType.Int32, 0, isLORLANIXCoder));

            // The returned DataSet feeds CheckBatchRecordLine, which reads its named columns.
            return cDataAccess.GetInstance().RetrieveStatement(command);
        }
        /// <summary>
        /// Adds the control header line built from institution, year, period, record count, closure
        /// and submit type.
        /// </summary>
        protected override void PreProcessFileHeader(cFileRecords fileRecords, int recordCount)
        {
            // The period is left-padded to two digits, so "4" becomes "04"; recordCount is written
            // as decimal text.
            fileRecords.Include(cControlHeaderCIHI_NACRS.Execute(FileSettings[eFileSetting.InstitutionDisplay]
                                                             , FileSettings[eFileSetting.BatchYear]
                                                             , FileSettings[eFileSetting.BatchPeriod].PadLeft(2, '0')
                                                             , recordCount.ToString()
                                                             , FileSettings[eFileSetting.PeriodClosure]
                                                             , FileSettings[eFileSetting.SubmitType]));
        }
        /// <summary>
        /// Packs one result row into a file line; when BatchVerifyOnly parses as true it returns at
        /// once, adding no line and leaving AbstractNumber unchanged.
        /// </summary>
        protected override void CheckBatchRecordLine(long recordID, DataRow content, cFileRecords fileRecords)
        {
            if (cCommonMethods.ParseBoolean(FileSettings[eFileSetting.BatchVerifyOnly]))
                return;

            // Read before packing so the running maximum can be updated after the line is added.
            int abstractNumber = cCommonMethods.ParseInteger(content["AbstractNumber"].ToString());

            // Segments are joined in a fixed order with no separators, so reordering these appends
            // changes the file layout; a DBNull column adds an empty string.
            StringBuilder packedRecord = new StringBuilder();
            packedRecord.Append(content["ControlElements"].ToString());
            packedRecord.Append(content["DemographicElements"].ToString());
            packedRecord.Append(content["AdmissionElements"].ToString());
            packedRecord.Append(content["DischargeElements"].ToString());
            packedRecord.Append(content["ProviderElements"].ToString());
            packedRecord.Append(content["DiagnosisElements"].ToString());
            packedRecord.Append(content["InterventionElements"].ToString());
            packedRecord.Append(content["IntervAnaestElements"].ToString());
            packedRecord.Append(content["BloodElements"].ToString());
            packedRecord.Append(content["ReproductiveElements"].ToString());
            packedRecord.Append(content["MISElements"].ToString());
            packedRecord.Append(content["IntervDateElements"].ToString());
            packedRecord.Append(content["DischargeElements2"].ToString());
            packedRecord.Append(content["ClusterElements"].ToString());
            packedRecord.Append(content["ClinicalElements"].ToString());
            packedRecord.Append(content["ProjectElements"].ToString());
            packedRecord.Append(content["MentalElements"].ToString());
            packedRecord.Append(content["EDElements"].ToString());
            packedRecord.Append(content["BloodElements2"].ToString());
            // Years from 2022 add two more segments, matching the procedure that, from the same
            // year, is also given the temp table name.
            if (cCommonMethods.ParseInteger(FileSettings[eFileSetting.BatchYear]) >= 2022)
            {
                packedRecord.Append(content["EDVSElements"].ToString());
                packedRecord.Append(content["Fiscal2022Elements"].ToString());
            }

            fileRecords.Include(packedRecord.ToString());

            // Keeps the running maximum; rows numbered 101, 105 and 103 leave AbstractNumber at
            // 105.
            if (abstractNumber > AbstractNumber)
                AbstractNumber = abstractNumber;
        }
        /// <summary>
        /// Collects the database updates for the batch: status flags, completion, abstract
        /// numbering, assessment level, history rows and an audit row, added in that order.
        /// </summary>
        protected override ICommands BatchRecordCommands()
        {
            ICommands commands = new cCommands();
            commands.Include(CommandStatus());
            commands.Include(CommandStatusComplete());
            commands.Include(CommandAbstract());
            commands.Include(CommandAssessment());
            commands.Include(CommandFileCreateHistory());
            commands.Include(CommandFileCreateAudit());
            return commands;
        }
        /// <summary>
        /// Marks listed records with new file-create and submit codes and a yyyy/mm/dd date string,
        /// since style 111 of convert yields that format.
        /// </summary>
        private ICommand CommandStatus()
        {
            StringBuilder queryString = new StringBuilder();
            queryString.Append(" update s set s.IsFileCreate = 4003, s.IsLiteSubmit = 4552, s.FileCreateDate = convert(varchar(10), GETDATE(), 111) ");
            queryString.Append(" from [VH_Status] s inner join W3_FileCreateRecordList l on s.RecordID = l.RecordID ");
            queryString.Append(" where l.LayoutType = 137 and l.InstitutionNumber = ");
            queryString.Append(cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]));
            queryString.Append(" and l.BatchYear = ");
            queryString.Append(cCommonMethods.ParseInteger(FileSettings[eFileSetting.BatchYear]));
            queryString.Append(" and l.BatchPeriod = ");
            queryString.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.BatchPeriod]));
            return CreateCommand(eCommandType.TextStatement, queryString.ToString(), 60);
        }
        /// <summary>
        /// Sets the completion code on listed records, except those whose IsComplete is already
        /// 3991, which keep their value.
        /// </summary>
        private ICommand CommandStatusComplete()
        {
            StringBuilder queryString = new StringBuilder();
            queryString.Append(" update s set s.IsComplete = 3995");

            queryString.Append(" from [VH_Status] s inner join W3_FileCreateRecordList l on s.RecordID = l.RecordID ");
            queryString.Append(" where s.IsComplete <> 3991 and l.LayoutType = 137 and l.InstitutionNumber = ");
            queryString.Append(cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]));
            queryString.Append(" and l.BatchYear = ");
            queryString.Append(cCommonMethods.ParseInteger(FileSettings[eFileSetting.BatchYear]));
            queryString.Append(" and l.BatchPeriod = ");
            queryString.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.BatchPeriod]));

            return CreateCommand(eCommandType.TextStatement, queryString.ToString(), 60);
        }
        /// <summary>
        /// Copies batch year, period ID and abstract number from the record list onto each listed
        /// abstract, so the numbers written in the file are stored with the abstract.
        /// </summary>
        private ICommand CommandAbstract()
        {
            StringBuilder queryString = new StringBuilder();
            queryString.Append(" update a set a.BatchYear = l.BatchYear, a.BatchPeriod = l.BatchPeriodID, a.AbstractNumber = l.AbstractNumber ");

            queryString.Append(" from NACRS_Abstract a inner join W3_FileCreateRecordList l on a.RecordID = l.RecordID ");
            queryString.Append(" where l.LayoutType = 137 and l.InstitutionNumber = ");
            queryString.Append(cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]));
            queryString.Append(" and l.BatchYear = ");
            queryString.Append(cCommonMethods.ParseInteger(FileSettings[eFileSetting.BatchYear]));
            queryString.Append(" and l.BatchPeriod = ");
            queryString.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.BatchPeriod]));

            return CreateCommand(eCommandType.TextStatement, queryString.ToString(), 60);
        }
        /// <summary>
        /// Sets one fixed submission level code on every listed assessment.
        /// </summary>
        private ICommand CommandAssessment()
        {
            StringBuilder queryString = new StringBuilder();
            queryString.Append(" update a set a.SubmissionLevelCode = 3472 ");

            queryString.Append(" from [NACRS_Assessment] a inner join W3_FileCreateRecordList l on a.RecordID = l.RecordID ");
            queryString.Append(" where l.LayoutType = 137 and l.InstitutionNumber = ");
            queryString.Append(cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]));
            queryString.Append(" and l.BatchYear = ");
            queryString.Append(cCommonMethods.ParseInteger(FileSettings[eFileSetting.BatchYear]));
            queryString.Append(" and l.BatchPeriod = ");
            queryString.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.BatchPeriod]));

            return CreateCommand(eCommandType.TextStatement, queryString.ToString(), 60);
        }
        /// <summary>
        /// Inserts one history row per listed record with date style 111 and time style 14 cut to
        /// five characters, for example 14:07:33:120 becomes "14:07".
        /// </summary>
        private ICommand CommandFileCreateHistory()
        {
            StringBuilder queryString = new StringBuilder();
            queryString.Append(" insert into [VH_FileCreateHistory] ([RecordID],[Type],[ProcessDate],[ProcessTime],[UserID]) ");
            queryString.Append(" select [RecordID], 137, convert(varchar(10), GETDATE(), 111), convert(varchar(5), GETDATE(), 14), ");
            queryString.Append(CoreController.CoreControlDetail.User.UserID);
            queryString.Append(" from W3_FileCreateRecordList where LayoutType = 137 and InstitutionNumber = ");
            queryString.Append(cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]));
            queryString.Append(" and BatchYear = ");
            queryString.Append(cCommonMethods.ParseInteger(FileSettings[eFileSetting.BatchYear]));
            queryString.Append(" and BatchPeriod = ");
            queryString.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.BatchPeriod]));

            return CreateCommand(eCommandType.TextStatement, queryString.ToString(), 60);
        }
        /// <summary>
        /// Writes one audit row with a fresh GUID, fixed app and file type codes, an empty care
        /// type and IsReSet 0, followed by the batch settings and the user ID.
        /// </summary>
        private ICommand CommandFileCreateAudit()
        {
            StringBuilder queryString = new StringBuilder();
            queryString.Append("insert into\tAUD_FileCreate ([AuditID],[AppType],[FileType],[CareType],[IsReSet],[InstSystem],[InstNumber],[BatchYear],[BatchPeriod],[DateFrom],[DateTo],[FileName],[CreateDate],[CoderNumber]) values('");
            queryString.Append(Guid.NewGuid());
            queryString.Append("',");
            queryString.Append(30000);
            queryString.Append(",");
            queryString.Append(137);
            queryString.Append(",'',0,");
            queryString.Append(cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]));
            queryString.Append(",");
            queryString.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.InstitutionDisplay]));
            queryString.Append(",");
            queryString.Append(cCommonMethods.ParseInteger(FileSettings[eFileSetting.BatchYear]));
            queryString.Append(",");
            queryString.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.BatchPeriod]));
            queryString.Append(",");
            queryString.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateFrom]));
            queryString.Append(",");
            queryString.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateTo]));
            queryString.Append(",");
            // Left is applied to the already formatted file name, capping that text at 250
            // characters.
            queryString.Append(string.Format("{0}", cCommonMethods.Left(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.FileName]), 250)));
            queryString.Append(", getdate(), ");
            queryString.Append(CoreController.CoreControlDetail.User.UserID);
            queryString.Append(")");

            return CreateCommand(eCommandType.TextStatement, queryString.ToString(), 60);
        }
        //case abstract number is occupied by original manual coders at last period e.g. Batch 1404 may sent all of date range 2013/04 to 2013/09 records, 
        //it may lead case abstract number has been occupied.

        private int GetAbstractNumberSeed()
        {
            // The key joins year and period as text, so year "2023" with period "4" gives
            // "NACRS_Abstract_Number_20234"; PostCreate must build the same key.
            string settingKey = "NACRS_Abstract_Number_" + FileSettings[eFileSetting.BatchYear] + FileSettings[eFileSetting.BatchPeriod];

            // Reads the number saved by an earlier PostCreate for this institution, year and
            // period, parsed to an int.
            int instSetting = cCommonMethods.ParseInteger(cSelectInstitutionSetting.Execute(cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]), settingKey));
            // Asks the database for the next abstract number within the period date range, which
            // can differ from the batch date range.
            int max = cGetNextAbstractNumberNACRS.Execute(FileSettings[eFileSetting.InstitutionSystem], FileSettings[eFileSetting.PeriodDateFrom], FileSettings[eFileSetting.PeriodDateTo]);

            // Takes the larger value; with max 250 and a saved setting of 300 the seed is 300.
            return max > instSetting ? max : instSetting;
        }
        /// <summary>
        /// Replaces the saved setting for this year and period with the highest abstract number
        /// packed in this run, deleting the old value before saving the new one.
        /// </summary>
        public override void PostCreate()
        {
            string settingKey = "NACRS_Abstract_Number_" + FileSettings[eFileSetting.BatchYear] + FileSettings[eFileSetting.BatchPeriod];
            cDeleteInstitutionSetting.Execute(cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]), settingKey);
            cSaveInstitutionSetting.Execute(cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]), settingKey, AbstractNumber.ToString());
        }
    }
}
