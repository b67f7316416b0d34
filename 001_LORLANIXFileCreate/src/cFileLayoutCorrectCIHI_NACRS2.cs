/*
 * Builds one correction batch file of fixed-order text lines and marks the records it wrote. SQL
 * text picks and counts emergency records that share set status codes, an institution and an
 * admit-date range, with an extra diagnosis filter when the care type is B-E-O or B-C19. A stored
 * procedure, whose name depends on the batch year, returns one row of segment columns per record,
 * and each row is joined into one output line. Four follow-up commands then update status and
 * assessment rows and write history and audit rows. Those four commands find their records through
 * W3_FileCreateRecordList rows tagged 138 with the same institution, batch year and batch period.
 */
using System;
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using System.Text;

namespace LORLANIX.FileCreate
{
    public class cFileLayoutCorrectCIHI_NACRS2 : cFileLayout
    {
        /// <summary>
        /// Passes the NACRS2_CIHI_Correct layout type to the base class and builds FileElements
        /// from the BatchYear setting, so the element set depends on the year chosen for the batch.
        /// </summary>
        internal cFileLayoutCorrectCIHI_NACRS2(eFileCreateType fileCreateType, ICoreController coreController,
            IModule module, IFileSettings fileSettings) : base
            (eFileLayoutType.NACRS2_CIHI_Correct, fileCreateType, coreController, module, fileSettings) =>
            FileElements = cFileElementsCIHI_NACRS2.Execute(FileSettings[eFileSetting.BatchYear]);

        /// <summary>
        /// Both strings read TotalRecordCount and VerifyRecordCount when this method runs, so they
        /// show whatever the counts hold at that moment.
        /// </summary>
        protected override void SetFileSummary()
        {
            PreFileSummary = $"NACRS L2 (correction): total records in batch: {TotalRecordCount}";
            PostFileSummary = $"NACRS L2 (correction): final valid records in batch file: {VerifyRecordCount}";
        }

        /// <summary>
        /// Returns null instead of a DataSet; this layout gives its record list only as the SQL
        /// text from GetBatchRecordListSQL.
        /// </summary>
        protected override DataSet GetBatchRecordList() => null;

        /// <summary>
        /// Returns one row per matching record with RecordID and two status columns, each reduced
        /// to 0, 3 or 4. The filters are built from FileSettings, and the optional care-type
        /// subquery is chosen by the exact string in CareType; any other value adds no subquery.
        /// </summary>
        protected override string GetBatchRecordListSQL()
        {
            StringBuilder sqlBuilder = new StringBuilder();
            sqlBuilder.Append(" select r.RecordID ");
            // A null IsValid becomes 3983, which falls to the else branch and gives 3. Worked
            // values: 3981 gives 0, 3982 gives 4, an unlisted code such as 3990 gives 3.
            sqlBuilder.Append(" ,(case isnull(s.IsValid, 3983) when 3981 then 0 when 3984 then 0 when 3985 " +
                              "then 0 when 3986 then 0 when 3982 then 4 when 3987 then 4 when 4007 " +
                              "then 4 else 3 end) as IsValid");
            // A null IsCustomValid becomes 3990 and so gives 3. 3988 or 4010 give 0, 3989 gives 4,
            // any other code gives 3.
            sqlBuilder.Append(" ,(case isnull(s.IsCustomValid, 3990) when 3988 then 0 when 4010 " +
                              "then 0 when 3989 then 4 else 3 end) as IsCustomValid");
            // The inner joins drop any record that lacks a status, visit or patient row.
            // CPI_Record is joined on PatientID and supplies ChartNumber for the final ordering.
            sqlBuilder.Append(" from VH_Record r with (nolock) " +
                              "inner join VH_Status s with (nolock) on r.RecordID = s.RecordID " +
                              "inner join VH_Visit v with (nolock) on r.RecordID = v.RecordID " +
                              "inner join CPI_Record c with (nolock) on r.PatientID = c.RecordID ");
            // This is a left join, but the AmCareGroup = 'ED' test below fails on null, so a visit
            // with no matching MIS code row is still left out.
            sqlBuilder.Append(" left join LU_MISCodes m with (nolock) on v.MISCode = m.RecordID ");
            // Null IsProfile counts as 0, so records with no profile flag are kept. AppType must
            // be exactly 30000.
            sqlBuilder.Append(" where (r.IsProfile is null or r.IsProfile = 0) and r.AppType = 30000 ");
            sqlBuilder.Append(" and (r.IsDelete is null or r.IsDelete = 0) ");
            // Only rows with IsCorrect 4015 qualify. CommandStatus later sets IsCorrect to 4016
            // for the listed records, which removes them from this filter on any later run.
            sqlBuilder.Append(" and s.IsCorrect = 4015 ");
            sqlBuilder.Append(" and s.IsFileCreate = 4003 ");
            // Null, 0 and 4552 are the only IsLiteSubmit values accepted.
            sqlBuilder.Append(" and (s.IsLiteSubmit is null or s.IsLiteSubmit in (0, 4552)) ");
            sqlBuilder.Append(" and m.AmCareGroup = 'ED' ");
            // institution number
            sqlBuilder.Append(" and v.InstitutionNumber = " +
                              cCommonMethods.ParseInteger(FileSettings[eFileSetting.InstitutionSystem]));
            // admit dates between
            sqlBuilder.Append(" and v.AdmitDate between " +
                              cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateFrom]) + " and " +
                              cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateTo]));

            // batch key
            if (FileSettings[eFileSetting.CareType] == "B-E-O")
            {
                // The subquery repeats the outer filters under the er/es/ev aliases and is tied to
                // the outer row by r.RecordID = er.RecordID, so a record qualifies when at least
                // one of its diagnosis rows passes. Example: a ValidateCode of 'T4011' has left
                // four characters 'T401' and matches; 'T405' does not.
                sqlBuilder.Append(" and exists (select er.RecordID ");
                sqlBuilder.Append(" from VH_Record er with (nolock) " +
                                  "inner join VH_Status es with (nolock) on er.RecordID = es.RecordID " +
                                  "inner join VH_Visit ev with (nolock) on er.RecordID = ev.RecordID ");
                sqlBuilder.Append(" left join LU_MISCodes em with (nolock) on ev.MISCode = em.RecordID ");
                // These joins are left joins, but the test on icd.ValidateCode needs a value from
                // the list, so a record with no diagnosis rows never qualifies in this branch.
                sqlBuilder.Append(" left join NACRS_Diagnosis dg with (nolock) on dg.RecordID = er.RecordID " +
                                  "left join ICD_Diagnosis10 icd with (nolock) on dg.Code = icd.RecordID ");
                // The lookup joined through dg.Prefix is read only by the pre-2020 prefix test
                // below.
                sqlBuilder.Append(" left join LU_LookUps lup with (nolock) on dg.Prefix = lup.RecordID ");
                sqlBuilder.Append(" where (er.IsProfile is null or er.IsProfile = 0) " +
                                  "and r.AppType = 30000 ");
                sqlBuilder.Append(" and (er.IsDelete is null or er.IsDelete = 0) ");
                sqlBuilder.Append(" and es.IsCorrect = 4015 ");
                sqlBuilder.Append(" and es.IsFileCreate = 4003 ");
                sqlBuilder.Append(" and (es.IsLiteSubmit is null or es.IsLiteSubmit in (0, 4552)) ");
                sqlBuilder.Append(" and em.AmCareGroup = 'ED' ");
                // institution number
                sqlBuilder.Append(" and ev.InstitutionNumber = " +
                                  cCommonMethods.ParseInteger(FileSettings[eFileSetting.InstitutionSystem]));
                // admit dates between
                sqlBuilder.Append(" and ev.AdmitDate between " +
                                  cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateFrom]) + " and " +
                                  cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateTo]));
                sqlBuilder.Append(
                    " and left(icd.ValidateCode, 4) in ('T400', 'T401', 'T402', 'T403', 'T404', 'T406') ");
                // Example: BatchYear "2019" parses to 2019 and adds the prefix test; "2020" and
                // later years skip it.
                if (cCommonMethods.ParseInteger(FileSettings[eFileSetting.BatchYear]) < 2020)
                {
                    // A diagnosis with no prefix passes; one whose prefix code is 'Q' is excluded,
                    // and then the record needs another matching diagnosis row to qualify.
                    sqlBuilder.Append(" and (lup.ValidateCode is null or lup.ValidateCode <> 'Q')  ");
                }

                // Closes the exists clause and ties it to the outer record, so each outer row is
                // tested only against its own diagnoses.
                sqlBuilder.Append(" and r.RecordID = er.RecordID) ");
            }
            else if (FileSettings[eFileSetting.CareType] == "B-C19")
            {
                sqlBuilder.Append(" and m.AmCareGroup = 'ED' ");
                // A record qualifies here when any of its diagnosis codes or any of its discharge
                // diagnosis codes starts with U071 or U072.
                sqlBuilder.Append(" and exists (select er.RecordID ");
                sqlBuilder.Append(" from VH_Record er with (nolock) " +
                                  "inner join VH_Status es with (nolock) on er.RecordID = es.RecordID " +
                                  "inner join VH_Visit ev with (nolock) on er.RecordID = ev.RecordID ");
                sqlBuilder.Append(" left join LU_MISCodes em with (nolock) on ev.MISCode = em.RecordID ");
                sqlBuilder.Append(" left join NACRS_Diagnosis dg with (nolock) on dg.RecordID = er.RecordID " +
                                  "left join ICD_Diagnosis10 icd with (nolock) on dg.Code = icd.RecordID ");
                // Discharge diagnoses are joined to a second ICD alias, icd2, so both code sources
                // can be tested in the same row.
                sqlBuilder.Append(" left join NACRS_DischargeDiagnosis ddg with (nolock) " +
                                  "on ddg.RecordID = er.RecordID " +
                                  "left join ICD_Diagnosis10 icd2 with (nolock) on ddg.DischargeDiagnosis = icd2.RecordID ");
                sqlBuilder.Append(" where (er.IsProfile is null or er.IsProfile = 0) " +
                                  "and r.AppType = 30000 ");
                sqlBuilder.Append(" and (er.IsDelete is null or er.IsDelete = 0) ");
                sqlBuilder.Append(" and es.IsCorrect = 4015 ");
                sqlBuilder.Append(" and es.IsFileCreate = 4003 ");
                sqlBuilder.Append(" and (es.IsLiteSubmit is null or es.IsLiteSubmit in (0, 4552)) ");
                sqlBuilder.Append(" and em.AmCareGroup = 'ED' ");
                // institution number
                sqlBuilder.Append(" and ev.InstitutionNumber = " +
                                  cCommonMethods.ParseInteger(FileSettings[eFileSetting.InstitutionSystem]));
                // admit dates between
                sqlBuilder.Append(" and ev.AdmitDate between " +
                                  cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateFrom]) + " and " +
                                  cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateTo]));
                // The parentheses keep the OR across the two code sources inside the AND chain.
                // Without them, a discharge-code match would pass every row in the subquery
                // regardless of the other filters.
                sqlBuilder.Append(" and (left(icd.ValidateCode, 4) in ('U071', 'U072') ");
                sqlBuilder.Append(" or left(icd2.ValidateCode, 4) in ('U071', 'U072')) ");
                sqlBuilder.Append(" and r.RecordID = er.RecordID) ");
            }

            // Rows come back by visit date and then chart number. Two visits on the same date are
            // ordered by chart number.
            sqlBuilder.Append(" order by v.VisitDate, c.ChartNumber ");

            return sqlBuilder.ToString();
        }


        /// <summary>
        /// Returns an empty string when AllowErrorFile is exactly "1". The comparison is an exact
        /// string match, so "true" or " 1" still build the count query.
        /// </summary>
        protected override string GetBatchVerifyCountSQL()
        {
            if (FileSettings[eFileSetting.AllowErrorFile] == "1")
            {
                return "";
            }

            // Counts with the same joins, filters and care-type subquery as GetBatchRecordListSQL,
            // then adds the validity test at the end.
            StringBuilder sqlBuilder = new StringBuilder();
            //count
            sqlBuilder.Append(" select count(v.RecordID) ");
            // from clause
            sqlBuilder.Append(" from VH_Record r with (nolock) " +
                              "inner join VH_Status s with (nolock) on r.RecordID = s.RecordID " +
                              "inner join VH_Visit v with (nolock) on r.RecordID = v.RecordID " +
                              "inner join CPI_Record c with (nolock) on r.PatientID = c.RecordID ");
            sqlBuilder.Append(" left join LU_MISCodes m with (nolock) on v.MISCode = m.RecordID ");
            sqlBuilder.Append(" where (r.IsProfile is null or r.IsProfile = 0) and r.AppType = 30000 ");
            sqlBuilder.Append(" and (r.IsDelete is null or r.IsDelete = 0) ");
            sqlBuilder.Append(" and s.IsCorrect = 4015 ");
            sqlBuilder.Append(" and s.IsFileCreate = 4003 ");
            sqlBuilder.Append(" and (s.IsLiteSubmit is null or s.IsLiteSubmit in (0, 4552)) ");
            sqlBuilder.Append(" and m.AmCareGroup = 'ED' ");
            // institution number
            sqlBuilder.Append(" and v.InstitutionNumber = " +
                              cCommonMethods.ParseInteger(FileSettings[eFileSetting.InstitutionSystem]));
            // admit dates between
            sqlBuilder.Append(" and v.AdmitDate between " +
                              cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateFrom]) + " and " +
                              cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateTo]));
            // batch key
            if (FileSettings[eFileSetting.CareType] == "B-E-O")
            {
                // Same exists subquery as the B-E-O branch of GetBatchRecordListSQL. Keep the two
                // in step, or the count will not match the list.
                sqlBuilder.Append(" and exists (select er.RecordID ");
                sqlBuilder.Append(" from VH_Record er with (nolock) " +
                                  "inner join VH_Status es with (nolock) on er.RecordID = es.RecordID " +
                                  "inner join VH_Visit ev with (nolock) on er.RecordID = ev.RecordID ");
                sqlBuilder.Append(" left join LU_MISCodes em with (nolock) on ev.MISCode = em.RecordID ");
                sqlBuilder.Append(" left join NACRS_Diagnosis dg with (nolock) on dg.RecordID = er.RecordID " +
                                  "left join ICD_Diagnosis10 icd with (nolock) on dg.Code = icd.RecordID ");
                sqlBuilder.Append(" left join LU_LookUps lup with (nolock) on dg.Prefix = lup.RecordID ");
                sqlBuilder.Append(" where (er.IsProfile is null or er.IsProfile = 0) " +
                                  "and r.AppType = 30000 ");
                sqlBuilder.Append(" and (er.IsDelete is null or er.IsDelete = 0) ");
                sqlBuilder.Append(" and es.IsCorrect = 4015 ");
                sqlBuilder.Append(" and es.IsFileCreate = 4003 ");
                sqlBuilder.Append(" and (es.IsLiteSubmit is null or es.IsLiteSubmit in (0, 4552)) ");
                sqlBuilder.Append(" and em.AmCareGroup = 'ED' ");
                // institution number
                sqlBuilder.Append(" and ev.InstitutionNumber = " +
                                  cCommonMethods.ParseInteger(FileSettings[eFileSetting.InstitutionSystem]));
                // admit dates between
                sqlBuilder.Append(" and ev.AdmitDate between " +
                                  cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateFrom]) + " and " +
                                  cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateTo]));
                sqlBuilder.Append(
                    " and left(icd.ValidateCode, 4) in ('T400', 'T401', 'T402', 'T403', 'T404', 'T406') ");
                // Same year rule as the record list: prefix 'Q' diagnoses are excluded only for
                // batch years before 2020.
                if (cCommonMethods.ParseInteger(FileSettings[eFileSetting.BatchYear]) < 2020)
                {
                    sqlBuilder.Append(" and (lup.ValidateCode is null or lup.ValidateCode <> 'Q')  ");
                }

                sqlBuilder.Append(" and r.RecordID = er.RecordID) ");
            }
            else if (FileSettings[eFileSetting.CareType] == "B-C19")
            {
                sqlBuilder.Append(" and m.AmCareGroup = 'ED' ");
                // Same U071/U072 subquery as the B-C19 branch of the record list, testing both
                // diagnosis and discharge diagnosis codes.
                sqlBuilder.Append(" and exists (select er.RecordID ");
                sqlBuilder.Append(" from VH_Record er with (nolock) " +
                                  "inner join VH_Status es with (nolock) on er.RecordID = es.RecordID " +
                                  "inner join VH_Visit ev with (nolock) on er.RecordID = ev.RecordID ");
                sqlBuilder.Append(" left join LU_MISCodes em with (nolock) on ev.MISCode = em.RecordID ");
                sqlBuilder.Append(" left join NACRS_Diagnosis dg with (nolock) on dg.RecordID = er.RecordID " +
                                  "left join ICD_Diagnosis10 icd with (nolock) on dg.Code = icd.RecordID ");
                sqlBuilder.Append(" left join NACRS_DischargeDiagnosis ddg with (nolock) " +
                                  "on ddg.RecordID = er.RecordID " +
                                  "left join ICD_Diagnosis10 icd2 with (nolock) on ddg.DischargeDiagnosis = icd2.RecordID ");
                sqlBuilder.Append(" where (er.IsProfile is null or er.IsProfile = 0) " +
                                  "and r.AppType = 30000 ");
                sqlBuilder.Append(" and (er.IsDelete is null or er.IsDelete = 0) ");
                sqlBuilder.Append(" and es.IsCorrect = 4015 ");
                sqlBuilder.Append(" and es.IsFileCreate = 4003 ");
                sqlBuilder.Append(" and (es.IsLiteSubmit is null or es.IsLiteSubmit in (0, 4552)) ");
                sqlBuilder.Append(" and em.AmCareGroup = 'ED' ");
                // institution number
                sqlBuilder.Append(" and ev.InstitutionNumber = " +
                                  cCommonMethods.ParseInteger(FileSettings[eFileSetting.InstitutionSystem]));
                // admit dates between
                sqlBuilder.Append(" and ev.AdmitDate between " +
                                  cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateFrom]) + " and " +
                                  cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateTo]));
                sqlBuilder.Append(" and (left(icd.ValidateCode, 4) in ('U071', 'U072') ");
                sqlBuilder.Append(" or left(icd2.ValidateCode, 4) in ('U071', 'U072')) ");
                sqlBuilder.Append(" and r.RecordID = er.RecordID) ");
            }
            // valid
            sqlBuilder.Append(" and (s.IsValid is null or s.IsValid not in (3981, 3984, 3985, 3986)) ");

            return sqlBuilder.ToString();
        }

        /// <summary>
        /// Returns an empty string, so no grouper count query is given for this layout.
        /// </summary>
        protected override string GetBatchGrouperCountSQL() => "";

        /// <summary>
        /// Runs the year-specific stored procedure with the batch settings and returns its DataSet.
        /// The rows carry the named segment columns that CheckBatchRecordLine joins into lines.
        /// </summary>
        protected override DataSet GetBatchFileContent()
        {
            // Holds "1" when the current user's IsLORLANIXCoder is true and "0" otherwise. It is
            // passed as a string into an Int32 parameter.
            string moh2020Coder = "0";
            if (Module.CoreController.CoreControlDetail.User.IsLORLANIXCoder)
            {
                moh2020Coder = "1";
            }

            // The procedure name comes from cGetStoredProcedureNameNACRS, given the base name
            // FC_NACRS2_Correct and the BatchYear setting, so a different year can call a
            // different procedure.
            string storedpName = cGetStoredProcedureNameNACRS.Execute("FC_NACRS2_Correct", FileSettings[eFileSetting.BatchYear]);
            ICommand command = CreateCommand(eCommandType.StoredProcedure, storedpName, 60);
            // Only the first character of FileName is sent. Example: a file name starting with "A"
            // sends "A".
            command.Parameters.Include(new cParameter("@province", ParameterDirection.Input, DbType.String, 1,
                cCommonMethods.Left(FileSettings[eFileSetting.FileName], 1)));
            // The institution setting is passed as the raw string with DbType.Int32, while the SQL
            // text builders run it through ParseInteger first.
            command.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0,
                FileSettings[eFileSetting.InstitutionSystem]));
            command.Parameters.Include(new cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4,
                FileSettings[eFileSetting.BatchYear]));
            command.Parameters.Include(new cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 2,
                FileSettings[eFileSetting.BatchPeriod]));
            command.Parameters.Include(new cParameter("@dateFrom", ParameterDirection.Input, DbType.String, 10,
                FileSettings[eFileSetting.DateFrom]));
            command.Parameters.Include(new cParameter("@dateTo", ParameterDirection.Input, DbType.String, 10,
                FileSettings[eFileSetting.DateTo]));
            command.Parameters.Include(new cParameter("@careType", ParameterDirection.Input, DbType.String, 10,
                FileSettings[eFileSetting.CareType]));
            command.Parameters.Include(new cParameter("@LORLANIXCoder", ParameterDirection.Input, DbType.Int32, 0,
                moh2020Coder));
            // The DataSet is returned as RetrieveStatement gives it, with no checks on rows or
            // columns here.
            return cDataAccess.GetInstance().RetrieveStatement(command);
        }

        /// <summary>
        /// Left empty, so this layout adds nothing before the record lines.
        /// </summary>
        protected override void PreProcessFileHeader(cFileRecords fileRecords, int recordCount)
        {
        }

        /// <summary>
        /// When BatchVerifyOnly parses as true, the method returns before building anything, so a
        /// verify-only run adds no lines to fileRecords.
        /// </summary>
        protected override void CheckBatchRecordLine(long recordID, DataRow content, cFileRecords fileRecords)
        {
            if (cCommonMethods.ParseBoolean(FileSettings[eFileSetting.BatchVerifyOnly]))
            {
                return;
            }

            // Segments are appended in a fixed order, and that order sets where each field sits in
            // the output line; moving one shifts every later segment. A DBNull value appends an
            // empty string, and a missing column makes the DataRow indexer throw.
            StringBuilder lineBuilder = new StringBuilder();
            lineBuilder.Append(content["ControlElements"]);
            lineBuilder.Append(content["DemographicElements"]);
            lineBuilder.Append(content["AdmissionElements"]);
            lineBuilder.Append(content["DischargeElements"]);
            lineBuilder.Append(content["ProviderElements"]);
            lineBuilder.Append(content["DiagnosisElements"]);
            lineBuilder.Append(content["InterventionElements"]);
            lineBuilder.Append(content["IntervAnaestElements"]);
            lineBuilder.Append(content["BloodElements"]);
            lineBuilder.Append(content["ReproductiveElements"]);
            lineBuilder.Append(content["MISElements"]);
            lineBuilder.Append(content["IntervDateElements"]);
            lineBuilder.Append(content["DischargeElements2"]);
            lineBuilder.Append(content["ClusterElements"]);
            lineBuilder.Append(content["ClinicalElements"]);
            lineBuilder.Append(content["ProjectElements"]);
            lineBuilder.Append(content["MentalElements"]);
            lineBuilder.Append(content["EDElements"]);
            lineBuilder.Append(content["BloodElements2"]);
            // 2022
            if (cCommonMethods.ParseInteger(FileSettings[eFileSetting.BatchYear]) >= 2022)
            {
                // From batch year 2022 on, two more segments go at the end of the line. Earlier
                // years never read these columns, so their result sets need not contain them.
                lineBuilder.Append(content["EDVSElements"]);
                lineBuilder.Append(content["Fiscal2022Elements"]);
            }

            // Adds exactly one line per record row.
            fileRecords.Include(lineBuilder.ToString());
        }

        /// <summary>
        /// Collects the post-batch commands in order: status, assessment, history, then audit. All
        /// four use the same W3_FileCreateRecordList filter, so each acts on the same set of
        /// records.
        /// </summary>
        protected override ICommands BatchRecordCommands()
        {
            ICommands batchCommands = new cCommands();
            batchCommands.Include(CommandStatus());
            batchCommands.Include(CommandAssessment());
            batchCommands.Include(CommandFileCreateHistory());
            batchCommands.Include(CommandFileCreateAudit());

            return batchCommands;
        }

        /// <summary>
        /// status comamnd
        /// </summary>
        /// <returns>status comamnd</returns>
        private ICommand CommandStatus()
        {
            StringBuilder sqlBuilder = new StringBuilder();
            // Sets IsCorrect from 4015 to 4016 and stores today's date as text. Style 111 gives
            // yyyy/mm/dd in exactly ten characters.
            sqlBuilder.Append(" update s set s.IsCorrect = 4016" +
                              ", s.FileCreateDate = convert(varchar(10), GETDATE(), 111) ");
            sqlBuilder.Append(" from [VH_Status] s inner join W3_FileCreateRecordList l on s.RecordID = l.RecordID ");
            // Only list rows tagged 138 are touched; the history and audit commands use the same
            // value.
            sqlBuilder.Append(" where l.LayoutType = 138" +
                              " and l.InstitutionNumber = " + cCommonMethods.ParseInteger(FileSettings[eFileSetting.InstitutionSystem]));
            sqlBuilder.Append(" and l.BatchYear = " + cCommonMethods.ParseInteger(FileSettings[eFileSetting.BatchYear]));
            // BatchYear goes in as a parsed integer, while BatchPeriod goes in as a quoted string
            // through FormatVarchar.
            sqlBuilder.Append(" and l.BatchPeriod = " + cCommonMethods.FormatVarchar(FileSettings[eFileSetting.BatchPeriod]));
            return CreateCommand(eCommandType.TextStatement, sqlBuilder.ToString(), 60);
        }

        /// <summary>
        /// assessment command
        /// </summary>
        /// <returns>assessment command</returns>
        private ICommand CommandAssessment()
        {
            StringBuilder sqlBuilder = new StringBuilder();
            // Sets SubmissionLevelCode to 3472 on every NACRS_Assessment row whose RecordID is in
            // the filtered list. A record with no assessment row is simply not updated.
            sqlBuilder.Append(" update a set a.SubmissionLevelCode = 3472 ");
            sqlBuilder.Append(" from [NACRS_Assessment] a inner join W3_FileCreateRecordList l on a.RecordID = l.RecordID ");
            sqlBuilder.Append(" where l.LayoutType = 138" +
                              " and l.InstitutionNumber = " + cCommonMethods.ParseInteger(FileSettings[eFileSetting.InstitutionSystem]));
            sqlBuilder.Append(" and l.BatchYear = " + cCommonMethods.ParseInteger(FileSettings[eFileSetting.BatchYear]));
            sqlBuilder.Append(" and l.BatchPeriod = " + cCommonMethods.FormatVarchar(FileSettings[eFileSetting.BatchPeriod]));
            return CreateCommand(eCommandType.TextStatement, sqlBuilder.ToString(), 60);
        }

        /// <summary>
        /// file create history command
        /// </summary>
        /// <returns>file create history command</returns>
        private ICommand CommandFileCreateHistory()
        {
            StringBuilder sqlBuilder = new StringBuilder();
            // Inserts one history row per listed record, with Type 138 and the current user.
            sqlBuilder.Append(" insert into [VH_FileCreateHistory] ([RecordID],[Type],[ProcessDate],[ProcessTime],[UserID]) ");
            // Style 14 gives hh:mi:ss:mmm, and the varchar(5) cut keeps hours and minutes.
            // Example: 14:07:33:120 becomes "14:07".
            sqlBuilder.Append(" select [RecordID], 138, " +
                              " convert(varchar(10), GETDATE(), 111), convert(varchar(5), GETDATE(), 14), " +
                              CoreController.CoreControlDetail.User.UserID);
            sqlBuilder.Append(" from W3_FileCreateRecordList where LayoutType = 138" +
                              " and InstitutionNumber = " +
                              cCommonMethods.ParseInteger(FileSettings[eFileSetting.InstitutionSystem]));
            sqlBuilder.Append(" and BatchYear = " + cCommonMethods.ParseInteger(FileSettings[eFileSetting.BatchYear]));
            sqlBuilder.Append(" and BatchPeriod = " + cCommonMethods.FormatVarchar(FileSettings[eFileSetting.BatchPeriod]));
            return CreateCommand(eCommandType.TextStatement, sqlBuilder.ToString(), 60);
        }

        /// <summary>
        /// file create audit command
        /// </summary>
        /// <returns>file create audit command</returns>
        private ICommand CommandFileCreateAudit()
        {
            StringBuilder sqlBuilder = new StringBuilder();
            // Inserts one audit row per run, with values in the same order as the column list.
            // CareType is written as an empty string and IsReSet as 0, not taken from the
            // settings.
            sqlBuilder.Append(
                "insert into	AUD_FileCreate ([AuditID],[AppType],[FileType],[CareType],[IsReSet],[InstSystem],[InstNumber],[BatchYear],[BatchPeriod],[DateFrom],[DateTo],[FileName],[CreateDate],[CoderNumber]) values('");
            // A new Guid is created each time this command is built and is written inside single
            // quotes as AuditID.
            sqlBuilder.Append(Guid.NewGuid());
            sqlBuilder.Append("',");
            sqlBuilder.Append(30000);
            sqlBuilder.Append(",");
            sqlBuilder.Append(138);
            sqlBuilder.Append(",'',0,");
            sqlBuilder.Append(cCommonMethods.ParseInteger(FileSettings[eFileSetting.InstitutionSystem]));
            sqlBuilder.Append(",");
            // InstNumber takes the InstitutionDisplay setting as a quoted string, while InstSystem
            // above takes the parsed InstitutionSystem integer.
            sqlBuilder.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.InstitutionDisplay]));
            sqlBuilder.Append(",");
            sqlBuilder.Append(cCommonMethods.ParseInteger(FileSettings[eFileSetting.BatchYear]));
            sqlBuilder.Append(",");
            sqlBuilder.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.BatchPeriod]));
            sqlBuilder.Append(",");
            sqlBuilder.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateFrom]));
            sqlBuilder.Append(",");
            sqlBuilder.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateTo]));
            // The file name is cut to its first 250 characters before it is quoted.
            sqlBuilder.Append($",{cCommonMethods.FormatVarchar(cCommonMethods.Left(FileSettings[eFileSetting.FileName], 250))}");
            // CreateDate gets the full getdate() value, unlike the history row, which stores date
            // and time as trimmed text.
            sqlBuilder.Append(", getdate(), ");
            sqlBuilder.Append(CoreController.CoreControlDetail.User.UserID);
            sqlBuilder.Append(")");
            return CreateCommand(eCommandType.TextStatement, sqlBuilder.ToString(), 60);
        }
    }
}
