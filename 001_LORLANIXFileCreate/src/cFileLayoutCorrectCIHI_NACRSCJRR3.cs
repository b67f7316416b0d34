/*
 * Builds the correction batch file for NACRS-CJRR level 3 records by overriding the cFileLayout
 * hooks. GetBatchRecordListSQL picks the eligible record IDs. GetBatchFileContent runs a
 * year-specific stored procedure that returns pre-built element strings, and CheckBatchRecordLine
 * joins four of those strings into one file line per row. BatchRecordCommands supplies three text
 * statements that write history, write an audit row and flag the CJRR rows as filed. Every
 * statement reads institution, batch year, batch period, date range and care type from the shared
 * FileSettings, so they describe the same batch only while those settings stay unchanged.
 */
using System;
using System.Data;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.Utility;
using static LORLANIX.ClassInterfaces.eFileSetting;

namespace LORLANIX.FileCreate
{
    public class cFileLayoutCorrectCIHI_NACRSCJRR3 : cFileLayout
    {
        /// <summary>
        /// The element layout is looked up once here from the BatchYear setting.
        /// </summary>
        internal cFileLayoutCorrectCIHI_NACRSCJRR3(eFileCreateType fileCreateType, ICoreController coreController,
            IModule module, IFileSettings fileSettings)
            : base(eFileLayoutType.NACRS_CJRR3_CIHI_Correct, fileCreateType, coreController, module, fileSettings)
        {
            FileElements = cFileElementsCIHI_NACRS3.Execute(FileSettings[BatchYear]);
        }

        private string InstitutionLevelCode { get; set; }

        /// <summary>
        /// Both summaries print the same TotalRecordCount, so the pre and post lines differ only in
        /// wording.
        /// </summary>
        protected override void SetFileSummary()
        {
            PreFileSummary =
                $"NACRS-CJRR L3 (correction): total records in batch: {TotalRecordCount}";
            PostFileSummary =
                $"NACRS-CJRR L3 (correction): final valid records in batch file: {TotalRecordCount}";
        }

        protected override DataSet GetBatchRecordList()
        {
            return null;
        }

        /// <summary>
        /// Builds the eligible-record query as one string, splicing setting values in directly;
        /// each row carries RecordID plus two status columns normalised to 0, 3 or 4.
        /// </summary>
        protected override string GetBatchRecordListSQL()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append(" select r.RecordID ");
            // Example: a null IsValid becomes 3983 through isnull, matches no when branch and
            // yields 3; 3982 yields 4; 3981, 3984, 3985, 3986 and 3987 yield 0.
            sb.Append(
                " ,(case isnull(s.IsValid, 3983) when 3981 then 0 when 3984 then 0 when 3985 then 0 when 3986 then 0 when 3982 then 4 when 3987 then 0 else 3 end) as IsValid");
            // Same scheme for the custom check: null becomes 3990 and yields 3, 3988 or 4010 yield
            // 0, 3989 yields 4, and any other value yields 3.
            sb.Append(
                " ,(case isnull(s.IsCustomValid, 3990) when 3988 then 0 when 4010 then 0 when 3989 then 4 else 3 end) as IsCustomValid");
            sb.Append(
                " from VH_Record r with (nolock) inner join VH_Status s with (nolock) on r.RecordID = s.RecordID inner join VH_Visit v with (nolock) on r.RecordID = v.RecordID ");
            sb.Append(
                " inner join CPI_Record c with (nolock) on r.PatientID = c.RecordID ");
            // Inner join, so records with no VH_CJRR row never appear; with the Occurrence and
            // IsCorrect filters below, only first-occurrence CJRR rows holding IsCorrect 1
            // qualify.
            sb.Append(" inner join VH_CJRR cj on r.RecordID = cj.RecordID ");
            sb.Append(" left join LU_MISCodes m with (nolock) on v.MISCode = m.RecordID ");
            // These are left joins, but the intervention code filter in the where clause is not
            // true when l1 or l2 is null, so a record survives only with at least one matching
            // intervention, and it yields one result row per matching intervention row.
            sb.Append(" left join NACRS_Intervention i with (nolock) on r.RecordID = i.RecordID ");
            sb.Append(" left join ICD_Interventions10 l1 with (nolock) on i.[Code] = l1.RecordID ");
            sb.Append(" left join ICD_IntervAttStatus l2 with (nolock) on i.[StatusAttribute] = l2.RecordID ");
            // Keeps non-profile records of application type 30000 whose delete flag is null or 0.
            sb.Append(" where (r.IsProfile is null or r.IsProfile = 0) and r.AppType = 30000 ");
            sb.Append(" and (r.IsDelete is null or r.IsDelete = 0) ");
            // The status row must hold exactly 4012 in IsCorrect and 4002 in IsFileCreate; a null
            // in either drops the record.
            sb.Append(" and s.IsCorrect = 4012 ");
            sb.Append(" and s.IsFileCreate = 4002 ");
            // A null IsLiteSubmit is accepted alongside 0 and 4552.
            sb.Append(" and (s.IsLiteSubmit is null or s.IsLiteSubmit in (0, 4552)) ");
            sb.Append(" and v.InstitutionNumber = ");
            // Institution goes in as a parsed integer; both dates pass through FormatVarchar, and
            // between includes both end dates.
            sb.Append(FileSettings[eFileSetting.InstitutionSystem].ParseInteger());
            sb.Append(" and v.AdmitDate between ");
            sb.Append(FileSettings[DateFrom].FormatVarchar());
            sb.Append(" and ");
            sb.Append(FileSettings[DateTo].FormatVarchar());
            // Keeps interventions whose code starts with one of four five-character prefixes;
            // because <> 'A' is not true for null, an intervention without a status attribute is
            // also dropped.
            sb.Append(
                " and left(l1.ValidateCode,5) in ('1VA53','1SQ53','1VG53','1VP53') and l2.ValidateCode <> 'A'");
            sb.Append(" and cj.Occurrence = 1 and cj.IsCorrect = 1 ");
            // CareType selects an extra care-group filter; a value matching none of the five
            // branches, including an empty one, adds no care-group condition.
            if (FileSettings[CareType] == "B-C")
            {
                // not in is not true for a null AmCareGroup, so visits whose MIS code has no
                // lookup row are excluded here.
                sb.Append(" and m.AmCareGroup not in ('ED', 'DS') ");
            }
            else if (FileSettings[CareType] == "B-D")
            {
                sb.Append(" and m.AmCareGroup = 'DS' ");
            }
            else if (FileSettings[CareType] == "B-E")
            {
                sb.Append(" and m.AmCareGroup = 'ED' ");
            }
            else if (FileSettings[CareType] == "B-E-O")
            {
                // Beyond ED visits, an exists subquery must find a diagnosis on the same record
                // whose code starts with one of the six listed four-character codes; it repeats
                // the outer status, institution and date filters.
                sb.Append(" and m.AmCareGroup = 'ED' ");
                sb.Append(" and exists (select er.RecordID ");
                sb.Append(
                    " from VH_Record er with (nolock) inner join VH_Status es with (nolock) on er.RecordID = es.RecordID inner join VH_Visit ev with (nolock) on er.RecordID = ev.RecordID ");
                sb.Append(" left join LU_MISCodes em with (nolock) on ev.MISCode = em.RecordID ");
                sb.Append(" left join NACRS_Diagnosis dg with (nolock) on dg.RecordID = er.RecordID ");
                sb.Append(" left join ICD_Diagnosis10 icd with (nolock) on dg.Code = icd.RecordID ");
                sb.Append(" left join LU_LookUps lup with (nolock) on dg.Prefix = lup.RecordID ");
                sb.Append(" where (er.IsProfile is null or er.IsProfile = 0) and r.AppType = 30000 ");
                sb.Append(" and (er.IsDelete is null or er.IsDelete = 0) ");
                sb.Append(" and es.IsCorrect = 4012 ");
                sb.Append(" and es.IsFileCreate = 4002 ");
                sb.Append(" and (es.IsLiteSubmit is null or es.IsLiteSubmit in (0, 4552)) ");
                sb.Append(" and em.AmCareGroup = 'ED' ");
                sb.Append(" and ev.InstitutionNumber = ");
                sb.Append(FileSettings[eFileSetting.InstitutionSystem].ParseInteger());
                sb.Append(" and ev.AdmitDate between ");
                sb.Append(FileSettings[DateFrom].FormatVarchar());
                sb.Append(" and ");
                sb.Append(FileSettings[DateTo].FormatVarchar());
                sb.Append(" and left(icd.ValidateCode, 4) in ('T400', 'T401', 'T402', 'T403', 'T404', 'T406') ");

                // For a BatchYear below 2020, diagnoses with prefix 'Q' are skipped while a null
                // prefix still counts; for example 2019 adds this line and 2020 leaves it out.
                if (FileSettings[BatchYear].ParseInteger() < 2020)
                {
                    sb.Append(" and (lup.ValidateCode is null or lup.ValidateCode <> 'Q')  ");
                }

                // This correlation ties the subquery to the current outer record; without it
                // exists would test any record in the batch window.
                sb.Append(" and r.RecordID = er.RecordID) ");
            }
            else if (FileSettings[CareType] == "B-C19")
            {
                // Same shape as B-E-O but matching the two listed codes, with no prefix check for
                // any batch year.
                sb.Append(" and m.AmCareGroup = 'ED' ");
                sb.Append(" and exists (select er.RecordID ");
                sb.Append(
                    " from VH_Record er with (nolock) inner join VH_Status es with (nolock) on er.RecordID = es.RecordID inner join VH_Visit ev with (nolock) on er.RecordID = ev.RecordID ");
                sb.Append(" left join LU_MISCodes em with (nolock) on ev.MISCode = em.RecordID ");
                sb.Append(" left join NACRS_Diagnosis dg with (nolock) on dg.RecordID = er.RecordID ");
                sb.Append(" left join ICD_Diagnosis10 icd with (nolock) on dg.Code = icd.RecordID ");
                sb.Append(" where (er.IsProfile is null or er.IsProfile = 0) and r.AppType = 30000 ");
                sb.Append(" and (er.IsDelete is null or er.IsDelete = 0) ");
                sb.Append(" and es.IsCorrect = 4012 ");
                sb.Append(" and es.IsFileCreate = 4002 ");
                sb.Append(" and (es.IsLiteSubmit is null or es.IsLiteSubmit in (0, 4552)) ");
                sb.Append(" and em.AmCareGroup = 'ED' ");
                sb.Append(" and ev.InstitutionNumber = ");
                sb.Append(FileSettings[eFileSetting.InstitutionSystem].ParseInteger());
                sb.Append(" and ev.AdmitDate between ");
                sb.Append(FileSettings[DateFrom].FormatVarchar());
                sb.Append(" and ");
                sb.Append(FileSettings[DateTo].FormatVarchar());
                sb.Append(" and left(icd.ValidateCode, 4) in ('U071', 'U072') ");
                sb.Append(" and r.RecordID = er.RecordID) ");
            }

            sb.Append(" order by v.VisitDate, c.ChartNumber ");

            return sb.ToString();
        }

        protected override string GetBatchVerifyCountSQL()
        {
            return "";
        }

        protected override string GetBatchGrouperCountSQL()
        {
            return "";
        }

        /// <summary>
        /// Fetches the file content from a stored procedure whose name cGetStoredProcedureNameNACRS
        /// derives from a base name and BatchYear; the parameters carry the same batch settings as
        /// the record query.
        /// </summary>
        protected override DataSet GetBatchFileContent()
        {
            // The coder flag, taken from the current user, travels as the string "0" or "1" into
            // an Int32 parameter.
            string isLORLANIXCoder = "0";
            if (Module.CoreController.CoreControlDetail.User.IsLORLANIXCoder)
                isLORLANIXCoder = "1";

            string spName = cGetStoredProcedureNameNACRS.Execute("FC_NACRS3_CorrectCJRR", FileSettings[BatchYear]);
            ICommand command = CreateCommand(eCommandType.StoredProcedure, spName, 60);
            // @province gets only the first character of InstitutionDisplay, for example "A" from
            // a display value starting with "A".
            command.Parameters.Include(new cParameter("@province", ParameterDirection.Input, DbType.String, 1,
                FileSettings[eFileSetting.InstitutionDisplay].Left(1)));
            command.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0,
                FileSettings[eFileSetting.InstitutionSystem]));
            command.Parameters.Include(new cParameter("@batchYear", ParameterDirection.Input, DbType.String,
                4, FileSettings[BatchYear]));
            command.Parameters.Include(new cParameter("@batchPeriod", ParameterDirection.Input, DbType.String,
                2, FileSettings[BatchPeriod]));
            command.Parameters.Include(new cParameter("@dateFrom", ParameterDirection.Input, DbType.String,
                10, FileSettings[DateFrom]));
            command.Parameters.Include(new cParameter("@dateTo", ParameterDirection.Input, DbType.String, 10,
                FileSettings[DateTo]));
            command.Parameters.Include(new cParameter("@careType", ParameterDirection.Input, DbType.String, 10,
                FileSettings[CareType]));
            command.Parameters.Include(new cParameter("@LORLANIXCoder", ParameterDirection.Input, DbType.Int32, 0,
                isLORLANIXCoder));

            return cDataAccess.GetInstance().RetrieveStatement(command);
        }

        protected override void PreProcessFileHeader(cFileRecords fileRecords, int recordCount)
        {
        }

        /// <summary>
        /// When BatchVerifyOnly parses as true nothing is written. Otherwise the four element
        /// columns are concatenated in this fixed order into one line; the row must have all four
        /// columns or the DataRow indexer throws, and a DBNull column contributes an empty string.
        /// </summary>
        protected override void CheckBatchRecordLine(long recordID, DataRow content, cFileRecords fileRecords)
        {
            if (FileSettings[eFileSetting.BatchVerifyOnly].ParseBoolean()) return;

            StringBuilder sb = new StringBuilder();
            sb.Append(content["ControlElements"].ToString());
            sb.Append(content["CJRRIntervElements"].ToString());
            sb.Append(content["CJRR1Elements"].ToString());
            sb.Append(content["CJRR2Elements"].ToString());

            fileRecords.Include(sb.ToString());
        }

        /// <summary>
        /// Commands are included in this order: history, audit, then the CJRR status update.
        /// </summary>
        protected override ICommands BatchRecordCommands()
        {
            ICommands commands = new cCommands();

            commands.Include(CommandFileCreateHistory());
            commands.Include(CommandFileCreateAudit());
            commands.Include(CommandStatusFileCJRR());

            return commands;
        }

        /// <summary>
        /// Sets IsFile to 1 and IsCorrect to 2 on the VH_CJRR rows listed under layout 160 for this
        /// institution, batch year and period; once run, those rows no longer meet the cj.IsCorrect
        /// = 1 filter of the record query.
        /// </summary>
        private ICommand CommandStatusFileCJRR()
        {
            var sb = new StringBuilder();

            sb.Append(" update s set s.IsFile = 1, s.IsCorrect = 2 ");
            sb.Append(" from [VH_CJRR] s inner join W3_FileCreateRecordList l on s.RecordID = l.RecordID ");
            sb.Append(" where l.LayoutType = 160 and l.InstitutionNumber = ");
            sb.Append(FileSettings[eFileSetting.InstitutionSystem].ParseInteger());
            sb.Append(" and l.BatchYear = ");
            sb.Append(FileSettings[BatchYear].ParseInteger());
            sb.Append(" and l.BatchPeriod = ");
            sb.Append(FileSettings[BatchPeriod].FormatVarchar());

            return CreateCommand(eCommandType.TextStatement, sb.ToString(), 60);
        }

        /// <summary>
        /// Adds one history row per listed record; style 111 gives the date as yyyy/mm/dd and style
        /// 14 cut to five characters gives hh:mi, with the current user ID spliced in as a literal.
        /// </summary>
        private ICommand CommandFileCreateHistory()
        {
            var sb = new StringBuilder();
            sb.Append(" insert into [VH_FileCreateHistory] ([RecordID],[Type],[ProcessDate],[ProcessTime],[UserID]) ");
            sb.Append(
                " select [RecordID], 160, convert(varchar(10), GETDATE(), 111), convert(varchar(5), GETDATE(), 14), ");
            sb.Append(CoreController.CoreControlDetail.User.UserID);
            sb.Append(" from W3_FileCreateRecordList where LayoutType = 160 and InstitutionNumber = ");
            sb.Append(FileSettings[eFileSetting.InstitutionSystem].ParseInteger());
            sb.Append(" and BatchYear = ");
            sb.Append(FileSettings[BatchYear].ParseInteger());
            sb.Append(" and BatchPeriod = ");
            sb.Append(FileSettings[BatchPeriod].FormatVarchar());
            return CreateCommand(eCommandType.TextStatement, sb.ToString(), 60);
        }

        /// <summary>
        /// Writes a single audit row with a fresh GUID, application type 30000, file type 160, an
        /// empty CareType and IsReSet 0; the file name is cut to its first 250 characters after
        /// FormatVarchar.
        /// </summary>
        private ICommand CommandFileCreateAudit()
        {
            var sb = new StringBuilder();
            sb.Append(
                "insert into	AUD_FileCreate ([AuditID],[AppType],[FileType],[CareType],[IsReSet],[InstSystem],[InstNumber],[BatchYear],[BatchPeriod],[DateFrom],[DateTo],[FileName],[CreateDate],[CoderNumber]) ");
            sb.Append("values(");
            sb.Append("'" + Guid.NewGuid() + "'");
            sb.Append("," + 30000);
            sb.Append("," + 160);
            sb.Append(",''");
            sb.Append(",0");
            sb.Append("," + FileSettings[eFileSetting.InstitutionSystem].ParseInteger());
            sb.Append("," + FileSettings[eFileSetting.InstitutionDisplay].FormatVarchar());
            sb.Append("," + FileSettings[BatchYear].ParseInteger());
            sb.Append("," + FileSettings[BatchPeriod].FormatVarchar());
            sb.Append("," + FileSettings[DateFrom].FormatVarchar());
            sb.Append("," + FileSettings[DateTo].FormatVarchar());
            sb.Append("," + cCommonMethods.Left(FileSettings[eFileSetting.FileName].FormatVarchar(), 250));
            sb.Append(", getdate(), " + CoreController.CoreControlDetail.User.UserID);
            sb.Append(")");

            return CreateCommand(eCommandType.TextStatement, sb.ToString(), 60);
        }
    }
}
