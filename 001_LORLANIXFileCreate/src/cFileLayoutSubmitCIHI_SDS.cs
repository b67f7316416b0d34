/*
 * Builds the submit-file text and the follow-up database statements for one SDS batch, for records
 * with AppType 20000 that match the configured institution and date range. GetBatchRecordListSQL,
 * GetBatchVerifyCountSQL and GetBatchGrouperCountSQL share one set of filters, and with care type
 * "D-C19" each adds the same exists subquery, so a filter change has to be made in all three.
 * GetBatchFileContent runs a year-specific stored procedure, and CheckBatchRecordLine turns each
 * content row it is handed into one text line, adding a control header whenever the batch number
 * changes. CurrentRecord, BatchNumber and BatchCount carry state from row to row.
 * BatchRecordCommands then returns the status, abstract, history and audit statements.
 */
using System;
using System.Data;
using System.Text;

using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.FileCreate
{
    public class cFileLayoutSubmitCIHI_SDS : cFileLayout
    {
        #region Constructors

        /// <summary>
        /// The layout type is fixed to SDS_CIHI_Submit; the caller chooses only the create type,
        /// controller, module and settings.
        /// </summary>
        internal cFileLayoutSubmitCIHI_SDS(eFileCreateType fileCreateType, ICoreController coreController,
                IModule module, IFileSettings fileSettings) :
                base(eFileLayoutType.SDS_CIHI_Submit, fileCreateType, coreController, module, fileSettings)
        {
            // File elements depend on the institution display value and the batch year, so both
            // settings must be filled before construction.
            FileElements = cFileElementsCIHI_SDS.Execute(
                FileSettings[eFileSetting.InstitutionDisplay],
                FileSettings[eFileSetting.BatchYear]);

            // The counters start at zero so the first content row always differs from BatchNumber
            // and writes a header, unless its batch number is also 0.
            CurrentRecord = 0;
            BatchCount = 0;
            BatchNumber = 0;
            AbstractNumber = 0;
        }
        #endregion

        /// <summary>
        /// Number of content lines written so far; CheckBatchRecordLine subtracts it from
        /// TotalRecordCount to size the last batch.
        /// </summary>
        private int CurrentRecord { get; set; }
        /// <summary>
        /// Batch number of the previous content row, used to detect where a new batch begins.
        /// </summary>
        private int BatchNumber { get; set; }
        /// <summary>
        /// Record count placed in the current control header: 100, or the remaining count when 100
        /// or fewer are left.
        /// </summary>
        private int BatchCount { get; set; }
        private int AbstractNumber { get; set; }

        #region Private Methods

        /// <summary>
        /// Both summaries read the base class counts, so they are only meaningful after those
        /// counts are filled.
        /// </summary>
        protected override void SetFileSummary()
        {
            PreFileSummary = "SDS (submit): total records in batch: " + TotalRecordCount.ToString();
            PostFileSummary = "SDS (submit): final valid records in batch file: " + VerifyRecordCount.ToString();
        }

        /// <summary>
        /// Returns no DataSet; the record list for this layout is supplied by
        /// GetBatchRecordListSQL.
        /// </summary>
        protected override DataSet GetBatchRecordList()
        {
            return null;
        }

        /// <summary>
        /// Selects each candidate RecordID with two status columns reduced to 0, 3 or 4, sorted by
        /// visit date and chart number.
        /// </summary>
        protected override string GetBatchRecordListSQL()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append(" select v.RecordID ");
            // Maps the stored status code to 0, 4 or 3. Example: 16061 gives 0, 16062 gives 4, and
            // a null is replaced by 16063 and so falls to the else branch, giving 3.
            sb.Append(" ,(case isnull(s.IsValid, 16063) when 16061 then 0 when 16062 then 4 else 3 end) as IsValid");
            // Here two codes, 16064 and 16067, both give 0, 16065 gives 4, and a null becomes
            // 16066 and gives 3.
            sb.Append(" ,(case isnull(s.IsCustomValid, 16066) when 16064 then 0 when 16067 then 0 when 16065 then 4 else 3 end) as IsCustomValid");
            sb.Append(" from VH_Record r with (nolock) inner join VH_Status s with (nolock) on r.RecordID = s.RecordID inner join VH_Visit v with (nolock) on r.RecordID = v.RecordID inner join CPI_Record c with (nolock) on r.PatientID = c.RecordID ");
            // Profile and deleted records are excluded, with null flags treated the same as 0.
            sb.Append(" where (r.IsProfile is null or r.IsProfile = 0) and r.AppType = 20000 ");
            sb.Append(" and (r.IsDelete is null or r.IsDelete = 0) ");
            sb.Append(" and s.IsCorrect = 16091 ");
            sb.Append(" and s.IsFileCreate = 16081 ");
            // The institution setting goes through ParseLong and the dates through FormatVarchar
            // before being placed into the SQL text.
            sb.Append(" and v.InstitutionNumber = " + cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]) + " ");
            // The outer query filters on VisitDate.
            sb.Append(" and v.VisitDate between " + cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateFrom]) + " and " + cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateTo]));
            // For care type "D-C19" a record must also meet the same base filters by DischargeDate
            // and have a diagnosis whose ICD code starts with one of the two listed four-character
            // prefixes.
            if (FileSettings[eFileSetting.CareType] == "D-C19")
            {
                sb.Append(" and exists (select er.RecordID ");
                sb.Append(" from VH_Record er with (nolock) inner join VH_Status es with (nolock) on er.RecordID = es.RecordID inner join VH_Visit ev with (nolock) on er.RecordID = ev.RecordID ");
                sb.Append(" left join SDS_Diagnosis dg with (nolock) on dg.RecordID = er.RecordID ");
                sb.Append(" left join ICD_Diagnosis10 icd with (nolock) on dg.Code = icd.RecordID ");
                sb.Append(" where (er.IsProfile is null or er.IsProfile = 0) and er.AppType = 20000 ");
                sb.Append(" and (er.IsDelete is null or er.IsDelete = 0) ");
                sb.Append(" and es.IsCorrect = 16091 ");
                sb.Append(" and es.IsFileCreate = 16081 ");
                sb.Append(" and ev.InstitutionNumber = " + cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]) + " ");
                sb.Append(" and ev.DischargeDate between " + cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateFrom]) + " and " + cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateTo]));
                sb.Append(" and left(icd.ValidateCode, 4) in ('U071', 'U072') ");
                // This condition ties the subquery to the outer row, so exists is tested per
                // record rather than for the whole table.
                sb.Append(" and r.RecordID = er.RecordID) ");
            }
            sb.Append(" order by v.VisitDate, c.ChartNumber ");

            return sb.ToString();
        }

        /// <summary>
        /// Counts the records in the batch filter that are not at status 16061, nulls included.
        /// </summary>
        protected override string GetBatchVerifyCountSQL()
        {
            // With AllowErrorFile set to "1" an empty string is returned and no count query is
            // built.
            if (FileSettings[eFileSetting.AllowErrorFile] == "1")
                return "";

            StringBuilder sb = new StringBuilder();

            sb.Append(" select count(v.RecordID) ");
            sb.Append(" from VH_Record r with (nolock) inner join VH_Status s with (nolock) on r.RecordID = s.RecordID inner join VH_Visit v with (nolock) on r.RecordID = v.RecordID inner join CPI_Record c with (nolock) on r.PatientID = c.RecordID ");
            sb.Append(" where (r.IsProfile is null or r.IsProfile = 0) and r.AppType = 20000 ");
            sb.Append(" and (r.IsDelete is null or r.IsDelete = 0) ");
            sb.Append(" and s.IsCorrect = 16091 ");
            sb.Append(" and s.IsFileCreate = 16081 ");
            sb.Append(" and v.InstitutionNumber = " + cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]) + " ");
            sb.Append(" and v.VisitDate between " + cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateFrom]) + " and " + cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateTo]));
            // The null check is needed because a comparison with a null IsValid would otherwise
            // drop those rows from the count.
            sb.Append(" and (s.IsValid is null or s.IsValid != 16061) ");
            if (FileSettings[eFileSetting.CareType] == "D-C19")
            {
                sb.Append(" and exists (select er.RecordID ");
                sb.Append(" from VH_Record er with (nolock) inner join VH_Status es with (nolock) on er.RecordID = es.RecordID inner join VH_Visit ev with (nolock) on er.RecordID = ev.RecordID ");
                sb.Append(" left join SDS_Diagnosis dg with (nolock) on dg.RecordID = er.RecordID ");
                sb.Append(" left join ICD_Diagnosis10 icd with (nolock) on dg.Code = icd.RecordID ");
                sb.Append(" where (er.IsProfile is null or er.IsProfile = 0) and er.AppType = 20000 ");
                sb.Append(" and (er.IsDelete is null or er.IsDelete = 0) ");
                sb.Append(" and es.IsCorrect = 16091 ");
                sb.Append(" and es.IsFileCreate = 16081 ");
                sb.Append(" and ev.InstitutionNumber = " + cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]) + " ");
                sb.Append(" and ev.DischargeDate between " + cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateFrom]) + " and " + cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateTo]));
                sb.Append(" and left(icd.ValidateCode, 4) in ('U071', 'U072') ");
                sb.Append(" and r.RecordID = er.RecordID) ");
            }

            return sb.ToString();
        }

        /// <summary>
        /// Counts records in the batch filter that have a first-occurrence grouper row for the
        /// batch year.
        /// </summary>
        protected override string GetBatchGrouperCountSQL()
        {
            // When the profile has no CACS_Grouper permission, an empty string is returned instead
            // of a query.
            if (CoreController.CoreControlDetail.Profile.ProfileCDKey.CACS_Grouper == eCDKeyPermission.NONE)
            {
                return "";
            }

            StringBuilder sb = new StringBuilder();

            sb.Append(" select count(g.RecordID) ");
            sb.Append(" from VH_Record r with (nolock) inner join VH_Status s with (nolock) on r.RecordID = s.RecordID inner join VH_Visit v with (nolock) on r.RecordID = v.RecordID inner join CPI_Record c with (nolock) on r.PatientID = c.RecordID ");
            // The inner join leaves out records that have no grouper row.
            sb.Append(" inner join SDS_GrouperCACS g with (nolock) on r.RecordID = g.RecordID ");
            // Occurrence = 1 counts one grouper row per record; GrouperYear uses the batch year
            // parsed as an integer.
            sb.Append(" where (r.IsProfile is null or r.IsProfile = 0) and r.AppType = 20000 and g.Occurrence = 1 and g.GrouperYear = " + cCommonMethods.ParseInteger(FileSettings[eFileSetting.BatchYear]) + " ");
            sb.Append(" and (r.IsDelete is null or r.IsDelete = 0) ");
            sb.Append(" and s.IsCorrect = 16091 ");
            sb.Append(" and s.IsFileCreate = 16081 ");
            sb.Append(" and v.InstitutionNumber = " + cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]) + " ");
            sb.Append(" and v.VisitDate between " + cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateFrom]) + " and " + cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateTo]));
            if (FileSettings[eFileSetting.CareType] == "D-C19")
            {
                sb.Append(" and exists (select er.RecordID ");
                sb.Append(" from VH_Record er with (nolock) inner join VH_Status es with (nolock) on er.RecordID = es.RecordID inner join VH_Visit ev with (nolock) on er.RecordID = ev.RecordID ");
                sb.Append(" left join SDS_Diagnosis dg with (nolock) on dg.RecordID = er.RecordID ");
                sb.Append(" left join ICD_Diagnosis10 icd with (nolock) on dg.Code = icd.RecordID ");
                sb.Append(" where (er.IsProfile is null or er.IsProfile = 0) and er.AppType = 20000 ");
                sb.Append(" and (er.IsDelete is null or er.IsDelete = 0) ");
                sb.Append(" and es.IsCorrect = 16091 ");
                sb.Append(" and es.IsFileCreate = 16081 ");
                sb.Append(" and ev.InstitutionNumber = " + cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]) + " ");
                sb.Append(" and ev.DischargeDate between " + cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateFrom]) + " and " + cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateTo]));
                sb.Append(" and left(icd.ValidateCode, 4) in ('U071', 'U072') ");
                sb.Append(" and r.RecordID = er.RecordID) ");
            }

            return sb.ToString();
        }

        /// <summary>
        /// Fetches the rows whose element columns CheckBatchRecordLine concatenates into file
        /// lines.
        /// </summary>
        protected override DataSet GetBatchFileContent()
        {
            // The coder flag is sent as "1" only when the current user is flagged as a LORLANIX
            // coder.
            string lorlanixCoder = "0";
            if (Module.CoreController.CoreControlDetail.User.IsLORLANIXCoder)
                lorlanixCoder = "1";

            // The stored procedure name is resolved from the base name and the batch year, so each
            // year can use its own procedure.
            string spName = cGetStoredProcedureNameDAD.Execute("FC_SDS_Submit", FileSettings[eFileSetting.BatchYear]);

            // The next batch number is looked up from the institution, year, period and period
            // date range, and passed to the procedure as @batchNumberI.
            int batchNumberI = cGetNextBatchNumberSDS.Execute(FileSettings[eFileSetting.InstitutionSystem], FileSettings[eFileSetting.BatchYear], FileSettings[eFileSetting.BatchPeriod],
                 FileSettings[eFileSetting.PeriodDateFrom], FileSettings[eFileSetting.PeriodDateTo]);

            ICommand command = CreateCommand(eCommandType.StoredProcedure, spName, 60);
            // The province parameter is the first character of the institution display value.
            command.Parameters.Include(new cParameter("@province", ParameterDirection.Input, DbType.String, 1, cCommonMethods.Left(FileSettings[eFileSetting.InstitutionDisplay],1)));
            command.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 2, FileSettings[eFileSetting.InstitutionSystem]));
            command.Parameters.Include(new cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, FileSettings[eFileSetting.BatchYear]));
            command.Parameters.Include(new cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 2, FileSettings[eFileSetting.BatchPeriod]));
            command.Parameters.Include(new cParameter("@dateFrom", ParameterDirection.Input, DbType.String, 10, FileSettings[eFileSetting.DateFrom]));
            command.Parameters.Include(new cParameter("@dateTo", ParameterDirection.Input, DbType.String, 10, FileSettings[eFileSetting.DateTo]));
            command.Parameters.Include(new cParameter("@careType", ParameterDirection.Input, DbType.String, 10, FileSettings[eFileSetting.CareType]));
            command.Parameters.Include(new cParameter("@batchNumberI", ParameterDirection.Input, DbType.Int32, 2, batchNumberI));
            command.Parameters.Include(new cParameter("@LORLANIXCoder", ParameterDirection.Input, DbType.Int32, 0, lorlanixCoder));

            // Runs through the shared cDataAccess instance and returns the DataSet as retrieved.
            return DataAccess.cDataAccess.GetInstance().RetrieveStatement(command);
        }

        /// <summary>
        /// Left empty: this layout writes its control headers per batch inside
        /// CheckBatchRecordLine, not at the top of the file.
        /// </summary>
        protected override void PreProcessFileHeader(cFileRecords fileRecords, int recordCount)
        {
        }

        /// <summary>
        /// Adds one line per content row, preceded by a control header whenever the row's
        /// BatchNumber differs from the previous row's.
        /// </summary>
        protected override void CheckBatchRecordLine(long recordID, DataRow content, cFileRecords fileRecords)
        {
            // Verify-only runs and rows with no content add nothing and do not advance
            // CurrentRecord.
            if (cCommonMethods.ParseBoolean(FileSettings[eFileSetting.BatchVerifyOnly]) || content == null)
                return;

            // "A" marks a full header of 100, and "B" marks one where 100 or fewer records remain.
            string isBatchCount = "A";
            int batchNumber = cCommonMethods.ParseInteger(content["BatchNumber"].ToString());
            int abstractNumber = cCommonMethods.ParseInteger(content["AbstractNumber"].ToString());

            // Example with TotalRecordCount 250: at CurrentRecord 0 the remaining 250 gives count
            // 100 and "A", at 100 the remaining 150 again gives 100 and "A", and at 200 the
            // remaining 50 gives count 50 and "B".
            if (batchNumber != this.BatchNumber)
            {
                this.BatchNumber = batchNumber;
                this.BatchCount = 100;
                int remainingBatchCount = TotalRecordCount - CurrentRecord;
                if (remainingBatchCount <= 100)
                {
                    this.BatchCount = remainingBatchCount;
                    isBatchCount = "B";
                }

                fileRecords.Include(cControlHeaderSubmitCIHI_SDS.Execute(
                    FileSettings[eFileSetting.InstitutionDisplay],
                    FileSettings[eFileSetting.BatchYear],
                    FileSettings[eFileSetting.BatchPeriod].PadLeft(2, '0'),
                    BatchNumber.ToString(), BatchCount.ToString(), isBatchCount));
            }
            // Only rows that reach this point are counted, so skipped rows do not reduce the
            // remaining total.
            CurrentRecord++;

            StringBuilder sb = new StringBuilder();

            sb.Append(content["ControlElements"].ToString());
            // From batch year 2022 on, two more columns follow ControlElements, which moves every
            // later element in the line.
            if (cCommonMethods.ParseInteger(FileSettings[eFileSetting.BatchYear]) >= 2022)
            {
                sb.Append(content["Fiscal2022Elements"].ToString());
                sb.Append(content["ControlElements2"].ToString());
            }
            // The order of these appends fixes the field order in the line; each column must exist
            // in the procedure result, or reading it fails.
            sb.Append(content["DemographicElements"].ToString());
            sb.Append(content["AdmissionElements"].ToString());
            sb.Append(content["DischargeElements"].ToString());
            sb.Append(content["PatServiceElements"].ToString());
            sb.Append(content["ProviderElements"].ToString());
            sb.Append(content["DiagnosisElements"].ToString());
            sb.Append(content["CancerStageElements"].ToString());
            sb.Append(content["InterventionElements"].ToString());
            sb.Append(content["SCUElements"].ToString());
            sb.Append(content["BOPElements"].ToString());
            sb.Append(content["MentalElements"].ToString());
            sb.Append(content["BloodElements"].ToString());
            sb.Append(content["ReproductiveElements"].ToString());
            sb.Append(content["GrouperElements"].ToString());
            sb.Append(content["ProjectElements"].ToString());
            sb.Append(content["Fiscal2018Elements"].ToString());
            sb.Append(content["CJRRIntervElements"].ToString());
            sb.Append(content["CJRR1Elements"].ToString());
            sb.Append(content["CJRR2Elements"].ToString());
            sb.Append(content["CJRR3Elements"].ToString());
            sb.Append(content["CJRR4Elements"].ToString());
            sb.Append(content["Mental2Elements"].ToString());
            sb.Append(content["Blood2Elements"].ToString());

            // The whole record becomes one entry in fileRecords, with nothing added between the
            // elements.
            fileRecords.Include(sb.ToString());
        }

        /// <summary>
        /// Returns the post-file statements in order: status, abstract, history, then audit.
        /// </summary>
        protected override ICommands BatchRecordCommands()
        {
            ICommands commands = new cCommands();
            commands.Include(CommandStatus());
            commands.Include(CommandAbstract());
            commands.Include(CommandFileCreateHistory());
            commands.Include(CommandFileCreateAudit());
            return commands;
        }

        /// <summary>
        /// Marks every record listed in W3_FileCreateRecordList for this institution, year and
        /// period as file-created and complete, stamped with today's date.
        /// </summary>
        private ICommand CommandStatus()
        {
            // Institutions whose display value starts with "6" get no status update; null is
            // returned and still passed to commands.Include.
            if (cCommonMethods.Left(FileSettings[eFileSetting.InstitutionDisplay],1) == "6")
                return null;

            StringBuilder sb = new StringBuilder();

            // Style 111 formats today's date as yyyy/mm/dd within a varchar(10).
            sb.Append(" update s set s.IsFileCreate = 16082, s.IsComplete = 16071, s.FileCreateDate = convert(varchar(10), GETDATE(), 111) ");
            sb.Append(" from [VH_Status] s inner join W3_FileCreateRecordList l on s.RecordID = l.RecordID ");
            sb.Append(" where l.InstitutionNumber = " + cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]) + " ");
            sb.Append(" and l.BatchYear = " + cCommonMethods.ParseInteger(FileSettings[eFileSetting.BatchYear]) + " ");
            sb.Append(" and l.BatchPeriod = " + cCommonMethods.FormatVarchar(FileSettings[eFileSetting.BatchPeriod]));

            return CreateCommand(eCommandType.TextStatement, sb.ToString(), 60);
        }

        /// <summary>
        /// Copies each record's batch year, period, batch number and abstract number from the
        /// record list into SDS_Abstract.
        /// </summary>
        private ICommand CommandAbstract()
        {
            StringBuilder sb = new StringBuilder();

            // The abstract's BatchPeriod is taken from the list's BatchPeriodID, while the filter
            // below matches the list's BatchPeriod.
            sb.Append(" update a set a.BatchYear = l.BatchYear, a.BatchPeriod = l.BatchPeriodID, a.BatchNumber = l.BatchNumber, a.AbstractNumber = l.AbstractNumber ");
            sb.Append(" from SDS_Abstract a inner join W3_FileCreateRecordList l on a.RecordID = l.RecordID ");
            sb.Append(" where l.InstitutionNumber = " + cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]) + " ");
            sb.Append(" and l.BatchYear = " + cCommonMethods.ParseInteger(FileSettings[eFileSetting.BatchYear]) + " ");
            sb.Append(" and l.BatchPeriod = " + cCommonMethods.FormatVarchar(FileSettings[eFileSetting.BatchPeriod]));

            return CreateCommand(eCommandType.TextStatement, sb.ToString(), 60);
        }

        /// <summary>
        /// Adds one history row of type 162 per listed record, with the current user and date.
        /// </summary>
        private ICommand CommandFileCreateHistory()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append(" insert into [VH_FileCreateHistory] ([RecordID],[Type],[ProcessDate],[ProcessTime],[UserID]) ");
            // Style 14 gives hh:mi:ss:mmm, and the varchar(5) keeps only hh:mi.
            sb.Append(" select [RecordID], 162, convert(varchar(10), GETDATE(), 111), convert(varchar(5), GETDATE(), 14), " + CoreController.CoreControlDetail.User.UserID.ToString());
            sb.Append(" from W3_FileCreateRecordList where InstitutionNumber = " + cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]) + " ");
            sb.Append(" and BatchYear = " + cCommonMethods.ParseInteger(FileSettings[eFileSetting.BatchYear]) + " ");
            sb.Append(" and BatchPeriod = " + cCommonMethods.FormatVarchar(FileSettings[eFileSetting.BatchPeriod]));

            return CreateCommand(eCommandType.TextStatement, sb.ToString(), 60);
        }

        /// <summary>
        /// Inserts a single audit row for the whole run, keyed by a new GUID.
        /// </summary>
        private ICommand CommandFileCreateAudit()
        {
            StringBuilder sb = new StringBuilder();

            // AppType 20000 and FileType 162 match the values used in the record filters and the
            // history rows.
            sb.Append("insert into	AUD_FileCreate ([AuditID],[AppType],[FileType],[CareType],[IsReSet],[InstSystem],[InstNumber],[BatchYear],[BatchPeriod],[DateFrom],[DateTo],[FileName],[CreateDate],[CoderNumber]) ");
            sb.Append("values(");
            sb.Append("'" + Guid.NewGuid().ToString() + "',");
            sb.Append("20000,");
            sb.Append("162,");
            // CareType and FileName are written as empty strings, and IsReSet is written as 0.
            sb.Append("'',");
            sb.Append("0,");
            sb.Append(cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]) + ",");
            sb.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.InstitutionDisplay]) + ",");
            sb.Append(cCommonMethods.ParseInteger(FileSettings[eFileSetting.BatchYear]) + ",");
            sb.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.BatchPeriod]) + ",");
            sb.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateFrom]) + ",");
            sb.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateTo]) + ",");
            sb.Append("'',");
            // CreateDate uses the full getdate() value, and the user ID is stored as CoderNumber.
            sb.Append("getdate(), " + CoreController.CoreControlDetail.User.UserID.ToString() + ")");

            return CreateCommand(eCommandType.TextStatement, sb.ToString(), 60);
        }

        #endregion
    }
}
