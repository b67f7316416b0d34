/*
 * Builds a NACRS level-3 submission batch file and then marks the records it used. The constructor
 * picks the field layout for the batch year and makes a per-run temp table name.
 * GetBatchRecordList passes that name to a year-specific stored procedure, and the grouper count
 * query joins the same table by RecordID. GetBatchFileContent fetches per-record element strings,
 * which CheckBatchRecordLine joins into one file line each while tracking the highest
 * AbstractNumber. BatchRecordCommands returns SQL that updates status, abstract and assessment
 * rows and writes history and audit rows, and PostCreate saves the highest abstract number so
 * GetAbstractNumberSeed can start from it next time.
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
    /// The commands below select rows of W3_FileCreateRecordList by institution, batch year and
    /// batch period, so those FileSettings must hold the same values when the file is built and
    /// when the commands are created.
    /// </summary>
    public class cFileLayoutSubmitCIHI_NACRS3 : cFileLayout
    {
        internal cFileLayoutSubmitCIHI_NACRS3(eFileCreateType fileCreateType, ICoreController coreController, IModule module, IFileSettings fileSettings)
            : base(eFileLayoutType.NACRS3_CIHI_Submit, fileCreateType, coreController, module, fileSettings)
        {
            // The element layout depends on BatchYear, so the same class writes a different record
            // shape per year. AbstractNumber starts at 0, so the first line with a positive
            // abstract number replaces it; if no line is processed, PostCreate saves "0".
            this.FileElements = cFileElementsCIHI_NACRS3.Execute(this.FileSettings[eFileSetting.BatchYear]);
            this.AbstractNumber = 0;

            // Appending DateTime.Now.Ticks to the user name gives a different table name on each
            // run for the same user, for example user "abc" gives "abc" followed by the current
            // tick count.
            this.BatchTempTableName = CoreController.CoreControlDetail.User.UserName + DateTime.Now.Ticks;

            // Writing the name back into FileSettings lets any other code that reads the settings
            // use the same temp table as the queries in this class.
            this.FileSettings[eFileSetting.BatchTempTableName] = this.BatchTempTableName;
        }

        private string InstitutionLevelCode { get; set; }

        private int AbstractNumber { get; set; }

        private string BatchTempTableName { get; set; }

        /// <summary>
        /// The two counts come from the base class; the pre summary shows how many records the
        /// batch held and the post summary how many passed into the file.
        /// </summary>
        protected override void SetFileSummary()
        {
            this.PreFileSummary = "NACRS L3 (submit): total records in batch: " + this.TotalRecordCount;
            this.PostFileSummary = "NACRS L3 (submit): final valid records in batch file: " + this.VerifyRecordCount;
        }

        protected override DataSet GetBatchRecordList()
        {
            // The coder flag is built as the string "0" or "1" and sent through an Int32
            // parameter, the same way GetBatchFileContent does it.
            string isLORLANIXCoder = "0";
            if (Module.CoreController.CoreControlDetail.User.IsLORLANIXCoder)
                isLORLANIXCoder = "1";

            // The procedure name is resolved from the base name and the batch year, so each year
            // can map to its own stored procedure.
            string storedProcedure = cGetStoredProcedureNameNACRS.Execute("FC_NACRS3_SubmitLoad", this.FileSettings[eFileSetting.BatchYear]);

            ICommand commandList = this.CreateCommand(eCommandType.StoredProcedure, storedProcedure, 60);
            // @tableName tells the procedure which per-run table to use; the grouper count query
            // later joins that table by RecordID.
            commandList.Parameters.Include(new cParameter("@tableName", ParameterDirection.Input, DbType.String, 50, this.BatchTempTableName));
            commandList.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, this.FileSettings[eFileSetting.InstitutionSystem]));
            commandList.Parameters.Include(new cParameter("@dateFrom", ParameterDirection.Input, DbType.String, 10, this.FileSettings[eFileSetting.DateFrom]));
            commandList.Parameters.Include(new cParameter("@dateTo", ParameterDirection.Input, DbType.String, 10, this.FileSettings[eFileSetting.DateTo]));
            commandList.Parameters.Include(new cParameter("@careType", ParameterDirection.Input, DbType.String, 10, this.FileSettings[eFileSetting.CareType]));
            commandList.Parameters.Include(new cParameter("@LORLANIXCoder", ParameterDirection.Input, DbType.Int32, 0, isLORLANIXCoder));
 
           return cDataAccess.GetInstance().RetrieveStatement(commandList);
        }

        protected override string GetBatchRecordListSQL()
        {
            return "";
        }

        protected override string GetBatchVerifyCountSQL()
        {
            return "";
        }

        /// <summary>
        /// Returns an empty string when the profile's CACS_Grouper permission is NONE. Otherwise it
        /// counts NACRS_GrouperCACS rows with Occurrence 1 and GrouperYear equal to the batch year,
        /// for records that are in the temp table and meet the filters below.
        /// </summary>
        protected override string GetBatchGrouperCountSQL()
        {
            if (this.CoreController.CoreControlDetail.Profile.ProfileCDKey.CACS_Grouper == eCDKeyPermission.NONE)
                return "";

            StringBuilder sqlBuilder = new StringBuilder();
            sqlBuilder.Append(" select count(g.RecordID) ");
            sqlBuilder.Append(" from VH_Record r with (nolock) inner join VH_Status s with (nolock) on r.RecordID = s.RecordID inner join VH_Visit v with (nolock) on r.RecordID = v.RecordID inner join CPI_Record c with (nolock) on r.PatientID = c.RecordID ");
            // Doubling every "]" keeps the whole name inside the bracketed identifier even if the
            // user name contains a closing bracket.
            sqlBuilder.Append("  inner join [" + this.BatchTempTableName.Replace("]", "]]") + "] bt with (nolock) on r.RecordID = bt.RecordID ");
            sqlBuilder.Append(" left join LU_MISCodes m with (nolock) on v.MISCode = m.RecordID ");
            sqlBuilder.Append(" inner join NACRS_GrouperCACS g with (nolock) on r.RecordID = g.RecordID ");
            // ParseInteger turns the batch year into a number before it is joined into the SQL
            // text; the module type is written as its integer value.
            sqlBuilder.Append(" where (r.IsProfile is null or r.IsProfile = 0) and r.AppType = " + (int)eModuleType.NACRS + " and Occurrence = 1 and GrouperYear = " + this.FileSettings[eFileSetting.BatchYear].ParseInteger());
            sqlBuilder.Append(" and (r.IsDelete is null or r.IsDelete = 0) ");
            // Records already approved (AutoApproved or Approved) and records already marked
            // Included in a file are left out of the count.
            sqlBuilder.Append(" and s.IsCorrect not in (" + (int)eStatusCorrection.AutoApproved + "," + (int)eStatusCorrection.Approved + ") ");
            sqlBuilder.Append(" and s.IsFileCreate <> " + (int)eFileCreate.Included);
            // 4552 is the same value CommandStatus writes into IsLiteSubmit, so records stamped by
            // an earlier submit still pass this filter.
            sqlBuilder.Append(" and (s.IsLiteSubmit is null or s.IsLiteSubmit in (0, 4552)) ");
            sqlBuilder.Append(" and v.InstitutionNumber = " + this.FileSettings[eFileSetting.InstitutionSystem].ParseLong());
            // SQL between includes both ends, so visits admitted on DateFrom or DateTo are
            // counted.
            sqlBuilder.Append(" and v.AdmitDate between " + this.FileSettings[eFileSetting.DateFrom].FormatVarchar() + " and " + this.FileSettings[eFileSetting.DateTo].FormatVarchar());
            // An unmatched care type adds no care-group filter. For "B-C", a visit with no MIS
            // code match has a null AmCareGroup, and "not in" is then not true, so that visit is
            // dropped too.
            if(this.FileSettings[eFileSetting.CareType] == "B-C")
                sqlBuilder.Append(" and m.AmCareGroup not in ('ED', 'DS') ");
            else if (this.FileSettings[eFileSetting.CareType] == "B-D")
                sqlBuilder.Append(" and m.AmCareGroup = 'DS' ");
            else if (this.FileSettings[eFileSetting.CareType] == "B-E")
            {
                sqlBuilder.Append(" and m.AmCareGroup = 'ED' ");
            }
            else if (this.FileSettings[eFileSetting.CareType] == "B-E-O")
            {
                // "B-E-O" keeps ED visits that also have, through the correlated exists below, at
                // least one diagnosis whose ValidateCode starts with one of the listed
                // four-character codes.
                sqlBuilder.Append(" and m.AmCareGroup = 'ED' ");

                sqlBuilder.Append(" and exists (select er.RecordID ");
                sqlBuilder.Append(" from VH_Record er with (nolock) inner join VH_Status es with (nolock) on er.RecordID = es.RecordID inner join VH_Visit ev with (nolock) on er.RecordID = ev.RecordID ");
                sqlBuilder.Append(" left join LU_MISCodes em with (nolock) on ev.MISCode = em.RecordID ");
                sqlBuilder.Append(" left join NACRS_Diagnosis dg with (nolock) on dg.RecordID = er.RecordID ");
                sqlBuilder.Append(" left join ICD_Diagnosis10 icd with (nolock) on dg.Code = icd.RecordID ");
                sqlBuilder.Append(" left join LU_LookUps lup with (nolock) on dg.Prefix = lup.RecordID ");
                // The subquery repeats the outer filters on its own aliases so that the diagnosis
                // match is taken from a record that meets the same status, institution and date
                // rules.
                sqlBuilder.Append(" where (er.IsProfile is null or er.IsProfile = 0) and r.AppType = " + (int)eModuleType.NACRS + " ");
                sqlBuilder.Append(" and (er.IsDelete is null or er.IsDelete = 0) ");
                sqlBuilder.Append(" and es.IsCorrect not in (" + (int)eStatusCorrection.AutoApproved + "," + (int)eStatusCorrection.Approved + ") ");
                sqlBuilder.Append(" and es.IsFileCreate <> " + (int)eFileCreate.Included);
                sqlBuilder.Append(" and (es.IsLiteSubmit is null or es.IsLiteSubmit in (0, 4552)) ");
                sqlBuilder.Append(" and em.AmCareGroup = 'ED' ");
                sqlBuilder.Append(" and ev.InstitutionNumber = " + this.FileSettings[eFileSetting.InstitutionSystem].ParseLong());
                sqlBuilder.Append(" and ev.AdmitDate between " + this.FileSettings[eFileSetting.DateFrom].FormatVarchar() + " and " + this.FileSettings[eFileSetting.DateTo].FormatVarchar());
                sqlBuilder.Append(" and left(icd.ValidateCode, 4) in ('T400', 'T401', 'T402', 'T403', 'T404', 'T406') ");
                // Only for batch years before 2020, a diagnosis whose prefix lookup has
                // ValidateCode 'Q' does not count. A diagnosis with no prefix passes, because the
                // left join gives a null lup.ValidateCode.
                if (this.FileSettings[eFileSetting.BatchYear].ParseInteger() < 2020)
                    sqlBuilder.Append(" and (lup.ValidateCode is null or lup.ValidateCode <> 'Q')  ");
                // This ties the exists subquery to the outer record, so the test is made per
                // record and not across the whole table.
                sqlBuilder.Append(" and r.RecordID = er.RecordID) ");
            }
            else if (this.FileSettings[eFileSetting.CareType] == "B-C19")
            {
                // "B-C19" works like "B-E-O": ED visits with a diagnosis whose first four
                // ValidateCode characters are in its own code list, but with no check on the
                // prefix.
                sqlBuilder.Append(" and m.AmCareGroup = 'ED' ");

                sqlBuilder.Append(" and exists (select er.RecordID ");
                sqlBuilder.Append(" from VH_Record er with (nolock) inner join VH_Status es with (nolock) on er.RecordID = es.RecordID inner join VH_Visit ev with (nolock) on er.RecordID = ev.RecordID ");
                sqlBuilder.Append(" left join LU_MISCodes em with (nolock) on ev.MISCode = em.RecordID ");
                sqlBuilder.Append(" left join NACRS_Diagnosis dg with (nolock) on dg.RecordID = er.RecordID ");
                sqlBuilder.Append(" left join ICD_Diagnosis10 icd with (nolock) on dg.Code = icd.RecordID ");
                sqlBuilder.Append(" where (er.IsProfile is null or er.IsProfile = 0) and r.AppType = " + (int)eModuleType.NACRS + " ");
                sqlBuilder.Append(" and (er.IsDelete is null or er.IsDelete = 0) ");
                sqlBuilder.Append(" and es.IsCorrect not in (" + (int)eStatusCorrection.AutoApproved + "," + (int)eStatusCorrection.Approved + ") ");
                sqlBuilder.Append(" and es.IsFileCreate <> " + (int)eFileCreate.Included);
                sqlBuilder.Append(" and (es.IsLiteSubmit is null or es.IsLiteSubmit in (0, 4552)) ");
                sqlBuilder.Append(" and em.AmCareGroup = 'ED' ");
                sqlBuilder.Append(" and ev.InstitutionNumber = " + this.FileSettings[eFileSetting.InstitutionSystem].ParseLong());
                sqlBuilder.Append(" and ev.AdmitDate between " + this.FileSettings[eFileSetting.DateFrom].FormatVarchar() + " and " + this.FileSettings[eFileSetting.DateTo].FormatVarchar());
                sqlBuilder.Append(" and left(icd.ValidateCode, 4) in ('U071', 'U072') ");
                sqlBuilder.Append(" and r.RecordID = er.RecordID) ");
            }

            return sqlBuilder.ToString();
        }

        protected override DataSet GetBatchFileContent()
        {
            int abstractNumber = this.GetAbstractNumberSeed();

            string isLORLANIXCoder = "0";
            if (Module.CoreController.CoreControlDetail.User.IsLORLANIXCoder)
                isLORLANIXCoder = "1";

            string storedProcedure = cGetStoredProcedureNameNACRS.Execute("FC_NACRS3_Submit", this.FileSettings[eFileSetting.BatchYear]);

            ICommand commandList = this.CreateCommand(eCommandType.StoredProcedure, storedProcedure, 60);
            // From batch year 2022 on, the procedure also receives the temp table name; for
            // earlier years the parameter is not added.
            if (this.FileSettings[eFileSetting.BatchYear].ParseInteger() >= 2022)
            {
                    commandList.Parameters.Include(new cParameter("@tableName", ParameterDirection.Input, DbType.String, 50, this.BatchTempTableName));

            }

            // Only the first character of InstitutionDisplay is sent as @province.
            commandList.Parameters.Include(new cParameter("@province", ParameterDirection.Input, DbType.String, 1, this.FileSettings[eFileSetting.InstitutionDisplay].Left(1)));
            commandList.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, this.FileSettings[eFileSetting.InstitutionSystem]));
            commandList.Parameters.Include(new cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, this.FileSettings[eFileSetting.BatchYear]));
            commandList.Parameters.Include(new cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 2, this.FileSettings[eFileSetting.BatchPeriod]));
            commandList.Parameters.Include(new cParameter("@dateFrom", ParameterDirection.Input, DbType.String, 10, this.FileSettings[eFileSetting.DateFrom]));
            commandList.Parameters.Include(new cParameter("@dateTo", ParameterDirection.Input, DbType.String, 10, this.FileSettings[eFileSetting.DateTo]));
            commandList.Parameters.Include(new cParameter("@careType", ParameterDirection.Input, DbType.String, 10, this.FileSettings[eFileSetting.CareType]));
            commandList.Parameters.Include(new cParameter("@abstractNumberI", ParameterDirection.Input, DbType.Int32, 0, abstractNumber));
            commandList.Parameters.Include(new cParameter("@LORLANIXCoder", ParameterDirection.Input, DbType.Int32, 0, isLORLANIXCoder));

            return cDataAccess.GetInstance().RetrieveStatement(commandList);
        }

        /// <summary>
        /// The header gets the batch period padded to two digits, so "3" becomes "03", and the
        /// record count as text.
        /// </summary>
        protected override void PreProcessFileHeader(cFileRecords fileRecords, int recordCount)
        {
            fileRecords.Include(cControlHeaderCIHI_NACRS.Execute(this.FileSettings[eFileSetting.InstitutionDisplay],
                                                                 this.FileSettings[eFileSetting.BatchYear],
                                                                 this.FileSettings[eFileSetting.BatchPeriod].PadLeft(2, '0'),
                                                                 recordCount.ToString(),
                                                                 this.FileSettings[eFileSetting.PeriodClosure],
                                                                 this.FileSettings[eFileSetting.SubmitType]));
        }

        /// <summary>
        /// In verify-only mode this returns before writing anything, so no line is added and
        /// AbstractNumber is not updated.
        /// </summary>
        protected override void CheckBatchRecordLine(long recordID, System.Data.DataRow content, cFileRecords fileRecords)
        {
            if (this.FileSettings[eFileSetting.BatchVerifyOnly].ParseBoolean())
                return;

            // AbstractNumber is read from the row as text and then parsed, so it can be compared
            // with the running maximum below.
            int abstractNumber = content["AbstractNumber"].ToString().ParseInteger();

            // The element columns are joined in this fixed order, and that order is the field
            // order of the file line. A DBNull column adds nothing, because its ToString is an
            // empty string.
            StringBuilder sqlBuilder = new StringBuilder();
            sqlBuilder.Append(content["ControlElements"].ToString());
            sqlBuilder.Append(content["DemographicElements"].ToString());
            sqlBuilder.Append(content["AdmissionElements"].ToString());
            sqlBuilder.Append(content["DischargeElements"].ToString());
            sqlBuilder.Append(content["ProviderElements"].ToString());
            sqlBuilder.Append(content["DiagnosisElements"].ToString());
            sqlBuilder.Append(content["InterventionElements"].ToString());
            sqlBuilder.Append(content["IntervAnaestElements"].ToString());
            sqlBuilder.Append(content["BloodElements"].ToString());
            sqlBuilder.Append(content["ReproductiveElements"].ToString());
            sqlBuilder.Append(content["MISElements"].ToString());
            sqlBuilder.Append(content["IntervDateElements"].ToString());
            sqlBuilder.Append(content["DischargeElements2"].ToString());
            sqlBuilder.Append(content["ClusterElements"].ToString());
            sqlBuilder.Append(content["ClinicalElements"].ToString());
            sqlBuilder.Append(content["ProjectElements"].ToString());
            sqlBuilder.Append(content["MentalElements"].ToString());
            sqlBuilder.Append(content["EDElements"].ToString());
            sqlBuilder.Append(content["BloodElements2"].ToString());
            // From 2022 on, two more element groups are added at the end of the line, which
            // matches the year-based layout chosen in the constructor.
            if (this.FileSettings[eFileSetting.BatchYear].ParseInteger() >= 2022)
            {
                sqlBuilder.Append(content["EDVSElements"].ToString());
                sqlBuilder.Append(content["Fiscal2022Elements"].ToString());
            }

            // Each content row produces one file line.
            fileRecords.Include(sqlBuilder.ToString());

            //remembering max abstract number
            if (abstractNumber > this.AbstractNumber)
                this.AbstractNumber = abstractNumber;
        }

        /// <summary>
        /// Builds the post-file commands in this order: fix correction status, mark records as
        /// filed, stamp abstracts, set assessment level, write history, then write one audit row.
        /// </summary>
        protected override ICommands BatchRecordCommands()
        {
            ICommands commands = new cCommands();
            commands.Include(this.CommandStatusCorrect());
            commands.Include(this.CommandStatus());
            commands.Include(this.CommandAbstract());
            commands.Include(this.CommandAssessment());
            commands.Include(this.CommandFileCreateHistory());
            commands.Include(this.CommandFileCreateAudit());

            return commands;
        }

        /// <summary>
        /// Records in the list whose IsCorrect is FullDelete are set to Cancelled.
        /// </summary>
        private ICommand CommandStatusCorrect()
        {
            StringBuilder sqlBuilder = new StringBuilder();
			sqlBuilder.Append(" update s set s.IsCorrect = " + (int)eStatusCorrection.Cancelled + " ");
			sqlBuilder.Append(" from [VH_Status] s inner join W3_FileCreateRecordList l on s.RecordID = l.RecordID ");
			sqlBuilder.Append(" where s.IsCorrect = "+(int)eStatusCorrection.FullDelete+ " and l.LayoutType = 139 and l.InstitutionNumber = " + this.FileSettings[eFileSetting.InstitutionSystem].ParseLong());
			sqlBuilder.Append(" and l.BatchYear = " + this.FileSettings[eFileSetting.BatchYear].ParseInteger());
			sqlBuilder.Append(" and l.BatchPeriod = " + this.FileSettings[eFileSetting.BatchPeriod].FormatVarchar());

			return this.CreateCommand(eCommandType.TextStatement, sqlBuilder.ToString(), 60);
		}
        private ICommand CommandStatus()
        {
            StringBuilder sqlBuilder = new StringBuilder();
            // Style 111 gives a date like 2024/01/31 in FileCreateDate. IsLiteSubmit is set to
            // 4552, the value the grouper count filter still accepts.
            sqlBuilder.Append(" update s set s.IsFileCreate = " + (int)eFileCreate.Included + ", s.IsComplete = " + (int)eComplete.Complete + ", s.IsLiteSubmit = 4552, s.FileCreateDate = convert(varchar(10), GETDATE(), 111) ");
            sqlBuilder.Append(" from [VH_Status] s inner join W3_FileCreateRecordList l on s.RecordID = l.RecordID ");
            sqlBuilder.Append(" where l.LayoutType = 139 and l.InstitutionNumber = " + this.FileSettings[eFileSetting.InstitutionSystem].ParseLong());
            sqlBuilder.Append(" and l.BatchYear = " + this.FileSettings[eFileSetting.BatchYear].ParseInteger());
            sqlBuilder.Append(" and l.BatchPeriod = " + this.FileSettings[eFileSetting.BatchPeriod].FormatVarchar());

            return this.CreateCommand(eCommandType.TextStatement, sqlBuilder.ToString(), 60);
        }
        private ICommand CommandAbstract()
        {
            StringBuilder sqlBuilder = new StringBuilder();
            // Copies BatchYear, BatchPeriodID and AbstractNumber from the list row into
            // NACRS_Abstract, so each abstract keeps the number it was given in the file.
            sqlBuilder.Append(" update a set a.BatchYear = l.BatchYear, a.BatchPeriod = l.BatchPeriodID, a.AbstractNumber = l.AbstractNumber ");
            sqlBuilder.Append(" from NACRS_Abstract a inner join W3_FileCreateRecordList l on a.RecordID = l.RecordID ");
            sqlBuilder.Append(" where l.LayoutType = 139 and l.InstitutionNumber = " + this.FileSettings[eFileSetting.InstitutionSystem].ParseLong());
            sqlBuilder.Append(" and l.BatchYear = " + this.FileSettings[eFileSetting.BatchYear].ParseInteger());
            sqlBuilder.Append(" and l.BatchPeriod = " + this.FileSettings[eFileSetting.BatchPeriod].FormatVarchar());

            return this.CreateCommand(eCommandType.TextStatement, sqlBuilder.ToString(), 60);
        }
        private ICommand CommandAssessment()
        {
            StringBuilder sqlBuilder = new StringBuilder();
            // Every listed record's assessment gets the LHIN submission level code.
            sqlBuilder.Append(" update a set a.SubmissionLevelCode = " + (int)eNACRS_SubmissionLevelCode.LHIN + " ");
            sqlBuilder.Append(" from [NACRS_Assessment] a inner join W3_FileCreateRecordList l on a.RecordID = l.RecordID ");
            sqlBuilder.Append(" where l.LayoutType = 139 and l.InstitutionNumber = " + this.FileSettings[eFileSetting.InstitutionSystem].ParseLong());
            sqlBuilder.Append(" and l.BatchYear = " + this.FileSettings[eFileSetting.BatchYear].ParseInteger());
            sqlBuilder.Append(" and l.BatchPeriod = " + this.FileSettings[eFileSetting.BatchPeriod].FormatVarchar());

            return this.CreateCommand(eCommandType.TextStatement, sqlBuilder.ToString(), 60);
        }
        private ICommand CommandFileCreateHistory()
        {
            StringBuilder sqlBuilder = new StringBuilder();
            sqlBuilder.Append(" insert into [VH_FileCreateHistory] ([RecordID],[Type],[ProcessDate],[ProcessTime],[UserID]) ");
            // Writes one history row per listed record. Style 14 gives hh:mi:ss:mmm, and
            // varchar(5) cuts it to hh:mi, for example 13:45.
            sqlBuilder.Append(" select [RecordID], " + (int)eFileLayoutType.NACRS3_CIHI_Submit + ", convert(varchar(10), GETDATE(), 111), convert(varchar(5), GETDATE(), 14), " + this.CoreController.CoreControlDetail.User.UserID);
            sqlBuilder.Append(" from W3_FileCreateRecordList where LayoutType = " + (int)eFileLayoutType.NACRS3_CIHI_Submit + " and InstitutionNumber = " + this.FileSettings[eFileSetting.InstitutionSystem].ParseLong());
            sqlBuilder.Append(" and BatchYear = " + this.FileSettings[eFileSetting.BatchYear].ParseInteger());
            sqlBuilder.Append(" and BatchPeriod = " + this.FileSettings[eFileSetting.BatchPeriod].FormatVarchar());
 
            return this.CreateCommand(eCommandType.TextStatement, sqlBuilder.ToString(), 60);
        }

        private ICommand CommandFileCreateAudit()
        {
            StringBuilder sqlBuilder = new StringBuilder();
            // Inserts one audit row with a new GUID as AuditID, an empty CareType and IsReSet 0.
            // InstNumber takes InstitutionDisplay, and InstSystem takes the numeric institution.
            sqlBuilder.Append("insert into	AUD_FileCreate ([AuditID],[AppType],[FileType],[CareType],[IsReSet],[InstSystem],[InstNumber],[BatchYear],[BatchPeriod],[DateFrom],[DateTo],[FileName],[CreateDate],[CoderNumber]) values('");
            sqlBuilder.Append(Guid.NewGuid());
            sqlBuilder.Append("'," + (int)eModuleType.NACRS);
            sqlBuilder.Append("," + (int)eFileLayoutType.NACRS3_CIHI_Submit);
            sqlBuilder.Append(",''" );
            sqlBuilder.Append(",0");
            sqlBuilder.Append("," + this.FileSettings[eFileSetting.InstitutionSystem].ParseLong());
            sqlBuilder.Append("," + this.FileSettings[eFileSetting.InstitutionDisplay].FormatVarchar());
            sqlBuilder.Append("," + this.FileSettings[eFileSetting.BatchYear].ParseInteger());
            sqlBuilder.Append("," + this.FileSettings[eFileSetting.BatchPeriod].FormatVarchar());
            sqlBuilder.Append("," + this.FileSettings[eFileSetting.DateFrom].FormatVarchar());
            sqlBuilder.Append("," + this.FileSettings[eFileSetting.DateTo].FormatVarchar());
            // The file name is cut to 250 characters after FormatVarchar has formatted it.
            sqlBuilder.Append("," + this.FileSettings[eFileSetting.FileName].FormatVarchar().Left(250)); 
            sqlBuilder.Append(", getdate(), ");
            sqlBuilder.Append(CoreController.CoreControlDetail.User.UserID);
            sqlBuilder.Append(")");
            return this.CreateCommand(eCommandType.TextStatement, sqlBuilder.ToString(), 60);
        }

        private string GetInstitutionLevelCode()
        {
            return cSelectInstitutionElement.Execute(this.FileSettings[eFileSetting.InstitutionSystem].ParseLong(), "NFI_ReportingLevelCode");
        }

        /// <summary>
        /// The setting key joins batch year and batch period as stored, for example "2023" and "05"
        /// give "NACRS_Abstract_Number_202305". The key is not padded, unlike the header period.
        /// The seed is the larger of the saved value and the next number computed for the period
        /// dates. For example, saved 120 and computed 118 give 120, and equal values return the
        /// saved one.
        /// </summary>
        private int GetAbstractNumberSeed()
        {
            string fn = "NACRS_Abstract_Number_" + this.FileSettings[eFileSetting.BatchYear] + this.FileSettings[eFileSetting.BatchPeriod];
            int instAbstractNumber = cSelectInstitutionSetting.Execute(this.FileSettings[eFileSetting.InstitutionSystem].ParseLong(), fn).ParseInteger();
            int nextAbstractNumber = cGetNextAbstractNumberNACRS.Execute(this.FileSettings[eFileSetting.InstitutionSystem],
                                                                          this.FileSettings[eFileSetting.PeriodDateFrom],
                                                                          this.FileSettings[eFileSetting.PeriodDateTo]);

            if (nextAbstractNumber > instAbstractNumber)
                return nextAbstractNumber;

            return instAbstractNumber;
        }

        /// <summary>
        /// The setting is deleted and then saved again with the highest abstract number seen in
        /// CheckBatchRecordLine. A saved 0 still lets GetAbstractNumberSeed choose the computed
        /// next number, because it takes the larger of the two.
        /// </summary>
        public override void PostCreate()
        {
            string fn = "NACRS_Abstract_Number_" + this.FileSettings[eFileSetting.BatchYear] + this.FileSettings[eFileSetting.BatchPeriod];
            cDeleteInstitutionSetting.Execute(this.FileSettings[eFileSetting.InstitutionSystem].ParseLong(), fn);
            cSaveInstitutionSetting.Execute(this.FileSettings[eFileSetting.InstitutionSystem].ParseLong(), fn, this.AbstractNumber.ToString());
        }
    }
}
