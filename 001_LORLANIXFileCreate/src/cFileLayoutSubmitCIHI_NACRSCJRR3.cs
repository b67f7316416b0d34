/*
 * Builds the contents of the NACRS Level 3 CJRR submit file for one batch. The constructor fixes
 * the batch-year element set and the name of the batch temp table. The record-selection SQL and
 * the year-specific stored procedure both use that table and the same institution, date and
 * care-type settings. Each returned content row becomes one output line behind a control header
 * that carries the record count. The batch commands then log history, write an audit row and flag
 * the CJRR rows as filed, which keeps them out of later selections.
 */
using System;
using System.Data;
using System.Text;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.FileCreate
{
    /// <summary>
    /// Represents the file layout of the contents portion of the NACRS Level 3 - CJRR CIHI-submit file.
    /// </summary>
    public class cFileLayoutSubmitCIHI_NACRSCJRR3 : cFileLayout
    {
        /// <summary>
        /// Passes the fixed layout type to the base class and captures two values from FileSettings
        /// that later SQL and command building depend on.
        /// </summary>
        internal cFileLayoutSubmitCIHI_NACRSCJRR3(eFileCreateType fileCreateType, ICoreController coreController, IModule module, IFileSettings fileSettings)
            : base(eFileLayoutType.NACRS_CJRR3_CIHI_Submit, fileCreateType, coreController, module, fileSettings)
        {
            // The element definitions depend on the batch year, so a different year can produce a
            // different set of file elements.
            FileElements = cFileElementsCIHI_NACRS3.Execute(FileSettings[eFileSetting.BatchYear]);
            BatchTempTableName = FileSettings[eFileSetting.BatchTempTableName];
        }

        /// <summary>
        /// Name of the temp table that holds the batch's RecordIDs. The selection SQL joins to it,
        /// and from batch year 2022 it is also passed to the stored procedure.
        /// </summary>
        private string BatchTempTableName { get; set; }

        /// <summary>
        /// Both summary lines read TotalRecordCount at the moment this runs, so they show the same
        /// number.
        /// </summary>
        protected override void SetFileSummary()
        {
            PreFileSummary = $"NACRS-CJRR L3 (submit): total records in batch: {TotalRecordCount}";
            PostFileSummary = $"NACRS-CJRR L3 (submit): final valid records in batch file: {TotalRecordCount}";
        }

        protected override DataSet GetBatchRecordList()
        {
            return null;
        }

        protected override string GetBatchRecordListSQL()
        {
            StringBuilder sbSQL = new StringBuilder();

            sbSQL.Append(" select r.RecordID ");
            // Maps raw status codes to 0, 4 or 3. A null IsValid becomes 3983, which no branch
            // lists, so it falls through to 3. For example, 3982 gives 4 and 3981 gives 0.
            sbSQL.Append(" ,(case isnull(s.IsValid, 3983) when 3981 then 0 when 3982 then 4 when 3985 then 4 when 3986 then 4 else 3 end) as IsValid");
            // Same pattern as IsValid. A null becomes 3990, which falls through to 3. The codes
            // 3988 and 4010 give 0, and 3989 gives 4.
            sbSQL.Append(" ,(case isnull(s.IsCustomValid, 3990) when 3988 then 0 when 4010 then 0 when 3989 then 4 else 3 end) as IsCustomValid");
            // These inner joins drop any record that lacks a status row, a visit row or a CPI row
            // for its PatientID. The nolock hints let the query read uncommitted rows.
            sbSQL.Append(" from VH_Record r with (nolock) inner join VH_Status s with (nolock) on r.RecordID = s.RecordID inner join VH_Visit v with (nolock) on r.RecordID = v.RecordID inner join CPI_Record c with (nolock) on r.PatientID = c.RecordID ");

            sbSQL.Append("  inner join [");
            // Doubling each closing bracket keeps the table name a single bracketed identifier. If
            // the name is null, nothing is appended and the SQL contains an empty "[]".
            sbSQL.Append(BatchTempTableName?.Replace("]", "]]"));
            sbSQL.Append("] bt with (nolock) on r.RecordID = bt.RecordID ");

            // Requires a CJRR row. A record with several CJRR rows is narrowed later by the
            // Occurrence filter.
            sbSQL.Append(" inner join VH_CJRR cj with (nolock) on r.RecordID = cj.RecordID ");
            sbSQL.Append(" left join LU_MISCodes m with (nolock) on v.MISCode = m.RecordID ");
            sbSQL.Append(" left join NACRS_Abstract a with (nolock) on r.RecordID = a.RecordID ");
            sbSQL.Append(" left join NACRS_Intervention i with (nolock) on r.RecordID = i.RecordID ");
            // Although these are left joins, the ValidateCode filters in the WHERE clause reject
            // rows where l1 or l2 is null, so only records with a matching intervention survive. A
            // record with several qualifying intervention rows appears once per such row.
            sbSQL.Append(" left join ICD_Interventions10 l1 with (nolock) on i.[Code] = l1.RecordID ");
            sbSQL.Append(" left join ICD_IntervAttStatus l2 with (nolock) on i.[StatusAttribute] = l2.RecordID ");

            sbSQL.Append(" where (r.IsProfile is null or r.IsProfile = 0) and r.AppType = 30000 ");
            sbSQL.Append(" and (r.IsDelete is null or r.IsDelete = 0) ");
            sbSQL.Append(" and (s.IsLiteSubmit is null or s.IsLiteSubmit in (0, 4552)) ");
            sbSQL.Append(" and v.InstitutionNumber = "); sbSQL.Append(cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]));
            // BETWEEN is inclusive, so visits on DateFrom and on DateTo are both selected.
            sbSQL.Append(" and v.AdmitDate between "); sbSQL.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateFrom])); sbSQL.Append(" and "); sbSQL.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateTo]));
            // Keeps interventions whose code begins with one of the four listed five-character
            // prefixes and whose status attribute is not 'A'.
            sbSQL.Append(" and left(l1.ValidateCode,5) in ('1VA53','1SQ53','1VG53','1VP53') and l2.ValidateCode <> 'A'");
            // IsFile = 0 pairs with CommandStatusFileCJRR, which sets IsFile to 1. Once the batch
            // commands run, those CJRR rows are no longer selected.
            sbSQL.Append(" and cj.Occurrence = 1 and cj.IsFile = 0");

            // Any CareType value not matched below, including null, adds no AmCareGroup
            // restriction. For "B-C", a visit with no MIS code row has a null AmCareGroup, which
            // NOT IN does not pass, so it is excluded.
            if (FileSettings[eFileSetting.CareType] == "B-C")
            {
                sbSQL.Append(" and m.AmCareGroup not in ('ED', 'DS') ");
            }
            else if (FileSettings[eFileSetting.CareType] == "B-D")
            {
                sbSQL.Append(" and m.AmCareGroup = 'DS' ");
            }
            else if (FileSettings[eFileSetting.CareType] == "B-E")
            {
                sbSQL.Append(" and m.AmCareGroup = 'ED' ");
            }
            else if (FileSettings[eFileSetting.CareType] == "B-E-O")
            {
                sbSQL.Append(" and m.AmCareGroup = 'ED' ");
                // Correlated EXISTS, tied to the outer record by the final r.RecordID =
                // er.RecordID. It re-applies the outer filters and adds IsCorrect, IsFileCreate
                // and ED checks. It then requires a diagnosis whose code starts with one of the
                // listed four-character prefixes.
                sbSQL.Append(" and exists (select er.RecordID ");
                sbSQL.Append(" from VH_Record er with (nolock) inner join VH_Status es with (nolock) on er.RecordID = es.RecordID inner join VH_Visit ev with (nolock) on er.RecordID = ev.RecordID ");
                sbSQL.Append(" left join LU_MISCodes em with (nolock) on ev.MISCode = em.RecordID ");
                sbSQL.Append(" left join NACRS_Diagnosis dg with (nolock) on dg.RecordID = er.RecordID ");
                sbSQL.Append(" left join ICD_Diagnosis10 icd with (nolock) on dg.Code = icd.RecordID ");
                sbSQL.Append(" left join LU_LookUps lup with (nolock) on dg.Prefix = lup.RecordID ");
                sbSQL.Append(" where (er.IsProfile is null or er.IsProfile = 0) and r.AppType = 30000 ");
                sbSQL.Append(" and (er.IsDelete is null or er.IsDelete = 0) ");
                sbSQL.Append(" and es.IsCorrect not in (4012, 4013) ");
                sbSQL.Append(" and es.IsFileCreate <> 4002 ");
                sbSQL.Append(" and (es.IsLiteSubmit is null or es.IsLiteSubmit in (0, 4552)) ");
                sbSQL.Append(" and em.AmCareGroup = 'ED' ");
                sbSQL.Append(" and ev.InstitutionNumber = "); sbSQL.Append(cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]));
                sbSQL.Append(" and ev.AdmitDate between "); sbSQL.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateFrom]));
                sbSQL.Append(" and "); sbSQL.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateTo]));
                sbSQL.Append(" and left(icd.ValidateCode, 4) in ('T400', 'T401', 'T402', 'T403', 'T404', 'T406') ");

                // The diagnosis-prefix exclusion applies only to batch years below 2020. For
                // example, year 2019 adds it and 2020 does not. A null prefix lookup passes the
                // check.
                if (cCommonMethods.ParseInteger(FileSettings[eFileSetting.BatchYear]) < 2020)
                {
                    sbSQL.Append(" and (lup.ValidateCode is null or lup.ValidateCode <> 'Q')  ");
                }

                sbSQL.Append(" and r.RecordID = er.RecordID) ");
            }
            else if (FileSettings[eFileSetting.CareType] == "B-C19")
            {
                sbSQL.Append(" and m.AmCareGroup = 'ED' ");
                sbSQL.Append(" and exists (select er.RecordID ");
                sbSQL.Append(" from VH_Record er with (nolock) inner join VH_Status es with (nolock) on er.RecordID = es.RecordID inner join VH_Visit ev with (nolock) on er.RecordID = ev.RecordID ");
                sbSQL.Append(" left join LU_MISCodes em with (nolock) on ev.MISCode = em.RecordID ");
                sbSQL.Append(" left join NACRS_Diagnosis dg with (nolock) on dg.RecordID = er.RecordID ");
                sbSQL.Append(" left join ICD_Diagnosis10 icd with (nolock) on dg.Code = icd.RecordID ");
                sbSQL.Append(" where (er.IsProfile is null or er.IsProfile = 0) and r.AppType = 30000 ");
                sbSQL.Append(" and (er.IsDelete is null or er.IsDelete = 0) ");
                sbSQL.Append(" and es.IsCorrect not in (4012, 4013) ");
                sbSQL.Append(" and es.IsFileCreate <> 4002 ");
                sbSQL.Append(" and (es.IsLiteSubmit is null or es.IsLiteSubmit in (0, 4552)) ");
                sbSQL.Append(" and em.AmCareGroup = 'ED' ");
                sbSQL.Append(" and ev.InstitutionNumber = "); sbSQL.Append(cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]));
                sbSQL.Append(" and ev.AdmitDate between "); sbSQL.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateFrom]));
                sbSQL.Append(" and "); sbSQL.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateTo]));
                sbSQL.Append(" and left(icd.ValidateCode, 4) in ('U071', 'U072') ");
                sbSQL.Append(" and r.RecordID = er.RecordID) ");
            }

            // Records are ordered by visit date, with chart number breaking ties.
            sbSQL.Append(" order by v.VisitDate, c.ChartNumber ");

            return sbSQL.ToString();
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
        /// Runs the batch-year-specific stored procedure, passing the same settings the selection
        /// SQL uses. The procedure returns the content rows that CheckBatchRecordLine turns into
        /// file lines.
        /// </summary>
        protected override DataSet GetBatchFileContent()
        {
            // Kept as the string "0" or "1" and sent through an Int32 parameter, so only these two
            // values ever reach @LORLANIXCoder.
            string medCoder = "0";
            if (Module.CoreController.CoreControlDetail.User.IsLORLANIXCoder)
            {
                medCoder = "1";
            }

            // The procedure name is resolved from the base name and the batch year, so each year
            // can map to a different procedure.
            string storedProcedureName = cGetStoredProcedureNameNACRS.Execute("FC_NACRS3_SubmitCJRR", FileSettings[eFileSetting.BatchYear]);
            ICommand command = CreateCommand(eCommandType.StoredProcedure, storedProcedureName, 60);

            // Only batch years 2022 and later receive the temp table name. Earlier years call
            // their procedure without @tableName.
            if (cCommonMethods.ParseInteger(FileSettings[eFileSetting.BatchYear]) >= 2022)
            {
                command.Parameters.Include(new cParameter("@tableName", ParameterDirection.Input, DbType.String, 50, BatchTempTableName));
            }

            // The province is the first character of the institution display value.
            command.Parameters.Include(new cParameter("@province", ParameterDirection.Input, DbType.String, 1, cCommonMethods.Left(FileSettings[eFileSetting.InstitutionDisplay], 1)));
            command.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, FileSettings[eFileSetting.InstitutionSystem]));
            command.Parameters.Include(new cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, FileSettings[eFileSetting.BatchYear]));
            command.Parameters.Include(new cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 2, FileSettings[eFileSetting.BatchPeriod]));
            command.Parameters.Include(new cParameter("@dateFrom", ParameterDirection.Input, DbType.String, 10, FileSettings[eFileSetting.DateFrom]));
            command.Parameters.Include(new cParameter("@dateTo", ParameterDirection.Input, DbType.String, 10, FileSettings[eFileSetting.DateTo]));
            command.Parameters.Include(new cParameter("@careType", ParameterDirection.Input, DbType.String, 10, FileSettings[eFileSetting.CareType]));
            command.Parameters.Include(new cParameter("@LORLANIXCoder", ParameterDirection.Input, DbType.Int32, 0, medCoder));

            return cDataAccess.GetInstance().RetrieveStatement(command);
        }

        protected override void PreProcessFileHeader(cFileRecords fileRecords, int recordCount)
        {
            // The batch period is left-padded to two digits, so "3" becomes "03". The recordCount
            // supplied by the caller is written as plain text.
            fileRecords.Include(cControlHeaderCIHI_NACRS.Execute(FileSettings[eFileSetting.InstitutionDisplay], FileSettings[eFileSetting.BatchYear], FileSettings[eFileSetting.BatchPeriod].PadLeft(2, '0'), recordCount.ToString(), FileSettings[eFileSetting.PeriodClosure], FileSettings[eFileSetting.SubmitType]));
        }

        protected override void CheckBatchRecordLine(long recordID, DataRow content, cFileRecords fileRecords)
        {
            // In verify-only mode the method returns before adding anything, so fileRecords gets
            // no line for this record.
            if (cCommonMethods.ParseBoolean(FileSettings[eFileSetting.BatchVerifyOnly]) == true)
            {
                // no need to do custom checks if this is only for verification.
                // the data will not be saved in the batch file.
                return;
            }

            StringBuilder sbRecord = new StringBuilder();

            // The output line is the four content columns concatenated in this fixed order.
            // Changing the order moves the element positions in the file.
            sbRecord.Append(content["ControlElements"].ToString());
            sbRecord.Append(content["CJRRIntervElements"].ToString());
            sbRecord.Append(content["CJRR1Elements"].ToString());
            sbRecord.Append(content["CJRR2Elements"].ToString());

            fileRecords.Include(sbRecord.ToString());
        }

        protected override ICommands BatchRecordCommands()
        {
            // The commands are added in this order: history insert, audit insert, then the CJRR
            // status update. History and status both select from W3_FileCreateRecordList with the
            // same layout, institution, year and period keys.
            cCommands commands = new cCommands();
            commands.Include(CommandFileCreateHistory());
            commands.Include(CommandFileCreateAudit());
            commands.Include(CommandStatusFileCJRR());
            return commands;
        }

        private ICommand CommandStatusFileCJRR()
        {
            StringBuilder sbCommand = new StringBuilder();

            // Marks every CJRR row whose RecordID appears in the record list for layout 159 and
            // this institution, year and period. All CJRR rows for that RecordID are marked, not
            // only Occurrence 1.
            sbCommand.Append(" update s set s.IsFile = 1 ");
            sbCommand.Append(" from [VH_CJRR] s inner join W3_FileCreateRecordList l on s.RecordID = l.RecordID ");
            sbCommand.Append(" where l.LayoutType = 159 and l.InstitutionNumber = "); sbCommand.Append(cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem])); sbCommand.Append(" and l.BatchYear = "); sbCommand.Append(cCommonMethods.ParseInteger(FileSettings[eFileSetting.BatchYear])); sbCommand.Append(" and l.BatchPeriod = "); sbCommand.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.BatchPeriod]));

            return CreateCommand(eCommandType.TextStatement, sbCommand.ToString(), 60);
        }

        private ICommand CommandFileCreateHistory()
        {
            StringBuilder sbCommand = new StringBuilder();

            sbCommand.Append(" insert into [VH_FileCreateHistory] ([RecordID],[Type],[ProcessDate],[ProcessTime],[UserID]) ");
            // Style 111 gives the date as yyyy/mm/dd. Style 14 gives hh:mi:ss:mmm, and varchar(5)
            // keeps only hh:mi.
            sbCommand.Append(" select [RecordID], 159, convert(varchar(10), GETDATE(), 111), convert(varchar(5), GETDATE(), 14), ");
            // The current user's ID is appended directly into the statement as the UserID value
            // for every inserted row.
            sbCommand.Append(CoreController.CoreControlDetail.User.UserID);
            sbCommand.Append(" from W3_FileCreateRecordList where LayoutType = 159 and InstitutionNumber = "); sbCommand.Append(cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem])); sbCommand.Append(" and BatchYear = "); sbCommand.Append(cCommonMethods.ParseInteger(FileSettings[eFileSetting.BatchYear])); sbCommand.Append(" and BatchPeriod = "); sbCommand.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.BatchPeriod]));

            return CreateCommand(eCommandType.TextStatement, sbCommand.ToString(), 60);
        }

        private ICommand CommandFileCreateAudit()
        {
            StringBuilder sbCommand = new StringBuilder();

            // A tab character separates "insert into" from the table name.
            sbCommand.Append("insert into\tAUD_FileCreate ");

            sbCommand.Append("([AuditID],[AppType],[FileType],[CareType],[IsReSet],[InstSystem],[InstNumber],[BatchYear],[BatchPeriod],[DateFrom],[DateTo],[FileName],[CreateDate],[CoderNumber]) ");

            sbCommand.Append("values(");

            // A new GUID is generated on each call and quoted as the AuditID, so every audit
            // command inserts a distinct key.
            sbCommand.Append("'"); sbCommand.Append(Guid.NewGuid()); sbCommand.Append("'");
            sbCommand.Append(",");
            sbCommand.Append(30000);
            sbCommand.Append(",");
            sbCommand.Append(159);
            // CareType is always written as an empty string and IsReSet as 0, regardless of the
            // CareType setting used for selection.
            sbCommand.Append(",'',0");
            sbCommand.Append(",");
            // InstSystem is the parsed numeric institution, and InstNumber is the formatted
            // display value.
            sbCommand.Append(cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]));
            sbCommand.Append(",");
            sbCommand.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.InstitutionDisplay]));
            sbCommand.Append(",");
            sbCommand.Append(cCommonMethods.ParseInteger(FileSettings[eFileSetting.BatchYear]));
            sbCommand.Append(",");
            sbCommand.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.BatchPeriod]));
            sbCommand.Append(",");
            sbCommand.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateFrom]));
            sbCommand.Append(",");
            sbCommand.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateTo]));
            // The formatted file name is cut to its first 250 characters.
            sbCommand.Append($",{cCommonMethods.Left(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.FileName]), 250)}");
            sbCommand.Append(", getdate(), ");
            // CoderNumber receives the current user's ID, the same value the history insert uses.
            sbCommand.Append(CoreController.CoreControlDetail.User.UserID);
            sbCommand.Append(")");

            return CreateCommand(eCommandType.TextStatement, sbCommand.ToString(), 60);
        }
    }
}
