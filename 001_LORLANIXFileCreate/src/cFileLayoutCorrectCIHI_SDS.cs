using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Common;
using System;
using System.Data;
using System.Text;

namespace LORLANIX.FileCreate
{
    /// <summary>
    /// This class provides the definition for the Same Day Surgery (SDS) file.
    /// </summary>
    public class cFileLayoutCorrectCIHI_SDS : cFileLayout
    {
        #region Constructor

        /// <summary>
        /// Constructor for the Same Day Surgery (SDS) definition.
        /// </summary>
        /// <param name="coreController">Core controller - preset files settings based on core controller.</param>
        /// <param name="module">Data module - used to set the file layout providing access to data in the data module.</param>
        /// <param name="fileSettings">File settings - provide the file layout with ways to access the settings for the file.</param>
        internal cFileLayoutCorrectCIHI_SDS(eFileCreateType fileCreateType, ICoreController coreController, IModule module, IFileSettings fileSettings) : base(eFileLayoutType.SDS_CIHI_Correct, fileCreateType, coreController, module, fileSettings)
        {
            // Set file elements using included elements class
            FileElements = cFileElementsCIHI_SDS.Execute(FileSettings[eFileSetting.InstitutionDisplay], FileSettings[eFileSetting.BatchYear]);
        }

        #endregion Constructor

        #region SetFileSummary

        /// <summary>
        /// This method sets the file summary for this file layout.
        /// </summary>
        protected override void SetFileSummary()
        {
            PreFileSummary = "SDS (correction): total records in batch: " + TotalRecordCount.ToString();
            PostFileSummary = "SDS (correction): final valid records in batch file: " + VerifyRecordCount.ToString();
        }

        #endregion SetFileSummary

        #region GetBatchRecordList

        /// <summary>
        /// This method is used to provide SQL to the SQL layer for selecting the Record ID's
        /// that were found to match the criteria of a specific institution.
        /// 
        /// This method is overridden because it doesn't use a stored procedure.
        /// 
        /// This method is called by ProcessBatch.
        /// </summary>
        protected override DataSet GetBatchRecordList()
        {
            // Returning null here leaves the record list to the SQL text from
            // GetBatchRecordListSQL.
            return null;
        }

        protected override string GetBatchRecordListSQL()
        {
            // Create SQL statement
            StringBuilder sb = new StringBuilder();

            // The top 999 limit matches the three-digit batch count in the header and the Count999
            // check in the file class.
            sb.Append(" select top 999 v.RecordID ");
            // The status codes are mapped to 0, 4 or 3; a null status is treated as the default
            // code and maps to 3.
            sb.Append(" ,(case isnull(s.IsValid, 16063) when 16061 then 0 when 16062 then 4 else 3 end) as IsValid");
            // Both 16064 and 16067 map to 0, and a null custom status maps to 3.
            sb.Append(" ,(case isnull(s.IsCustomValid, 16066) when 16064 then 0 when 16067 then 0 when 16065 then 4 else 3 end) as IsCustomValid");

            sb.Append(" from VH_Record r with (nolock) inner join VH_Status s with (nolock) on r.RecordID = s.RecordID inner join VH_Visit v with (nolock) on r.RecordID = v.RecordID inner join CPI_Record c with (nolock) on r.PatientID = c.RecordID ");

            // Only non-profile, non-deleted records of application type 20000 are picked; a null
            // flag counts as not set.
            sb.Append(" where (r.IsProfile is null or r.IsProfile = 0) and r.AppType = 20000 ");
            sb.Append(" and (r.IsDelete is null or r.IsDelete = 0) ");

            // Correction
            sb.Append(" and s.IsCorrect = 16092 ");

            sb.Append(" and s.IsFileCreate = 16082 ");
            sb.Append(" and v.InstitutionNumber = ");
            // The institution number is parsed to a number before it is put in the SQL, so only
            // digits reach the statement.
            sb.Append(cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]));

            // Use Dates for all Batches files
            sb.Append(" and v.DischargeDate between ");
            // The date limits go in through FormatVarchar as string literals, and between includes
            // both end dates.
            sb.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateFrom]));
            sb.Append(" and ");
            sb.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateTo]));

            // 2021 - Only include COVID-19 patients
            if (FileSettings[eFileSetting.CareType] == "D-C19")
            {
                // The COVID-19 filter repeats the whole selection inside the exists so that only
                // records with a diagnosis code starting U071 or U072 are kept.
                sb.Append(" and exists (select er.RecordID ");
                sb.Append(" from VH_Record er with (nolock) inner join VH_Status es with (nolock) on er.RecordID = es.RecordID inner join VH_Visit ev with (nolock) on er.RecordID = ev.RecordID ");
                sb.Append(" left join SDS_Diagnosis dg with (nolock) on dg.RecordID = er.RecordID ");
                sb.Append(" left join ICD_Diagnosis10 icd with (nolock) on dg.Code = icd.RecordID ");

                sb.Append(" where (er.IsProfile is null or er.IsProfile = 0) and er.AppType = 20000 ");
                sb.Append(" and (er.IsDelete is null or er.IsDelete = 0) ");
                sb.Append(" and es.IsCorrect = 16092 ");
                sb.Append(" and es.IsFileCreate = 16082 ");
                sb.Append(" and ev.InstitutionNumber = ");
                sb.Append(cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]));

                sb.Append(" and ev.DischargeDate between ");
                sb.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateFrom]));
                sb.Append(" and ");
                sb.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateTo]));

                // Only the first four characters of the validated code are compared, so any longer
                // code under U071 or U072 also matches.
                sb.Append(" and left(icd.ValidateCode, 4) in ('U071', 'U072') ");
                // This ties the inner query to the outer record; removing it would let one
                // matching record pass every record.
                sb.Append(" and r.RecordID = er.RecordID) ");
            }

            // The order sets the line order in the file and which records the 999 limit keeps.
            sb.Append(" order by v.VisitDate, c.ChartNumber ");

            return sb.ToString();
        }

        #endregion GetBatchRecordList

        #region GetBatchVerifyCountSQL

        /// <summary>
        /// This method is used to provide SQL to the SQL layer for getting the count of records
        /// that passed all processing stages of a specific institution.
        /// 
        /// No matter what Verification Type is set, this method will always get run to verify the facility file.
        /// </summary>
        protected override string GetBatchVerifyCountSQL()
        {
            // This file only uses Facility check
            if (FileSettings[eFileSetting.AllowErrorFile] == "1")
            {
                // An empty statement skips the record count, leaving only the facility check for
                // this batch type.
                return "";
            }

            StringBuilder sb = new StringBuilder();

            sb.Append(" select count(v.RecordID) ");
            sb.Append(" from VH_Record r with (nolock) inner join VH_Status s with (nolock) on r.RecordID = s.RecordID inner join VH_Visit v with (nolock) on r.RecordID = v.RecordID inner join CPI_Record c with (nolock) on r.PatientID = c.RecordID ");

            sb.Append(" where (r.IsProfile is null or r.IsProfile = 0) and r.AppType = 20000 ");
            sb.Append(" and (r.IsDelete is null or r.IsDelete = 0) ");

            // Correction
            sb.Append(" and s.IsCorrect = 16092 ");

            sb.Append(" and s.IsFileCreate = 16082 ");
            sb.Append(" and v.InstitutionNumber = ");
            sb.Append(cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]));

            // Use Dates for all Batches files
            sb.Append(" and v.DischargeDate between ");
            sb.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateFrom]));
            sb.Append(" and ");
            sb.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateTo]));

            // Valid
            sb.Append(" and (s.IsValid is null or s.IsValid != 16061) ");

            // 2021 - Only include COVID-19 patients
            if (FileSettings[eFileSetting.CareType] == "D-C19")
            {
                sb.Append(" and exists (select er.RecordID ");
                sb.Append(" from VH_Record er with (nolock) inner join VH_Status es with (nolock) on er.RecordID = es.RecordID inner join VH_Visit ev with (nolock) on er.RecordID = ev.RecordID ");
                sb.Append(" left join SDS_Diagnosis dg with (nolock) on dg.RecordID = er.RecordID ");
                sb.Append(" left join ICD_Diagnosis10 icd with (nolock) on dg.Code = icd.RecordID ");

                sb.Append(" where (er.IsProfile is null or er.IsProfile = 0) and er.AppType = 20000 ");
                sb.Append(" and (er.IsDelete is null or er.IsDelete = 0) ");
                sb.Append(" and es.IsCorrect = 16092 ");
                sb.Append(" and es.IsFileCreate = 16082 ");
                sb.Append(" and ev.InstitutionNumber = ");
                sb.Append(cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]));

                sb.Append(" and ev.DischargeDate between ");
                sb.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateFrom]));
                sb.Append(" and ");
                sb.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateTo]));

                sb.Append(" and left(icd.ValidateCode, 4) in ('U071', 'U072') ");
                sb.Append(" and r.RecordID = er.RecordID) ");
            }

            return sb.ToString();
        }

        #endregion GetBatchVerifyCountSQL

        #region GetBatchGrouperCountSQL

        /// <summary>
        /// This method is used to provide SQL to the SQL layer for getting the count of records
        /// that have already run through grouper checks.
        /// This method is called by Load within cFileLayout through ProcessBatch.
        /// </summary>
        protected override string GetBatchGrouperCountSQL()
        {
            // Without the grouper permission no grouper count is run.
            if (CoreController.CoreControlDetail.Profile.ProfileCDKey.CACS_Grouper == eCDKeyPermission.NONE)
            {
                return "";
            }

            // Create SQL statement
            StringBuilder sb = new StringBuilder();

            sb.Append(" select count(g.RecordID) ");
            sb.Append(" from VH_Record r with (nolock) inner join VH_Status s with (nolock) on r.RecordID = s.RecordID inner join VH_Visit v with (nolock) on r.RecordID = v.RecordID inner join CPI_Record c with (nolock) on r.PatientID = c.RecordID ");
            sb.Append(" inner join SDS_GrouperCACS g with (nolock) on r.RecordID = g.RecordID ");

            // Only the first grouper occurrence for the batch year is counted, so each record is
            // counted at most once.
            sb.Append(" where (r.IsProfile is null or r.IsProfile = 0) and r.AppType = 20000 and g.Occurrence = 1 and g.GrouperYear = ");
            sb.Append(cCommonMethods.ParseInteger(FileSettings[eFileSetting.BatchYear]));

            sb.Append(" and (r.IsDelete is null or r.IsDelete = 0) ");

            // Correction
            sb.Append(" and s.IsCorrect = 16092 ");

            sb.Append(" and s.IsFileCreate = 16082 ");

            sb.Append(" and v.InstitutionNumber = ");
            sb.Append(cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]));

            // Use Dates for all Batches files
            sb.Append(" and v.DischargeDate between ");
            sb.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateFrom]));
            sb.Append(" and ");
            sb.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateTo]));

            // 2021 - Only include COVID-19 patients
            if (FileSettings[eFileSetting.CareType] == "D-C19")
            {
                sb.Append(" and exists (select er.RecordID ");
                sb.Append(" from VH_Record er with (nolock) inner join VH_Status es with (nolock) on er.RecordID = es.RecordID inner join VH_Visit ev with (nolock) on er.RecordID = ev.RecordID ");
                sb.Append(" left join SDS_Diagnosis dg with (nolock) on dg.RecordID = er.RecordID ");
                sb.Append(" left join ICD_Diagnosis10 icd with (nolock) on dg.Code = icd.RecordID ");

                sb.Append(" where (er.IsProfile is null or er.IsProfile = 0) and er.AppType = 20000 ");
                sb.Append(" and (er.IsDelete is null or er.IsDelete = 0) ");
                sb.Append(" and es.IsCorrect = 16092 ");
                sb.Append(" and es.IsFileCreate = 16082 ");
                sb.Append(" and ev.InstitutionNumber = ");
                sb.Append(cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]));

                sb.Append(" and ev.DischargeDate between ");
                sb.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateFrom]));
                sb.Append(" and ");
                sb.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateTo]));

                sb.Append(" and left(icd.ValidateCode, 4) in ('U071', 'U072') ");
                sb.Append(" and r.RecordID = er.RecordID) ");
            }

            return sb.ToString();
        }

        #endregion GetBatchGrouperCountSQL

        #region GetBatchFileContent

        /// <summary>
        /// This method is used to provide SQL to the SQL layer for the content of the SDS file
        /// </summary>
        protected override DataSet GetBatchFileContent()
        {
            // Decide which SDS correction stored procedure to call
            string storedProcedureName = cGetStoredProcedureNameDAD.Execute("FC_SDS_Correct", FileSettings[eFileSetting.BatchYear]);

            // Prepare commands to collect DAD records
            ICommand fileContentCommand = CreateCommand(eCommandType.StoredProcedure, storedProcedureName, 60);

            // Only the first character of the province setting is sent.
            fileContentCommand.Parameters.Include(new cParameter("@province", ParameterDirection.Input, DbType.String, 1, cCommonMethods.Left(FileSettings[eFileSetting.InstitutionDisplay], 1)));
            fileContentCommand.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 2, FileSettings[eFileSetting.InstitutionSystem]));
            fileContentCommand.Parameters.Include(new cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, FileSettings[eFileSetting.BatchYear]));
            fileContentCommand.Parameters.Include(new cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 2, FileSettings[eFileSetting.BatchPeriod]));
            fileContentCommand.Parameters.Include(new cParameter("@dateFrom", ParameterDirection.Input, DbType.String, 10, FileSettings[eFileSetting.DateFrom]));
            fileContentCommand.Parameters.Include(new cParameter("@dateTo", ParameterDirection.Input, DbType.String, 10, FileSettings[eFileSetting.DateTo]));
            fileContentCommand.Parameters.Include(new cParameter("@careType", ParameterDirection.Input, DbType.String, 10, FileSettings[eFileSetting.CareType]));

            // 2019 - added LORLANIX Coder to see deleted records.
            string isCoder = "0";
            // Coder users pass 1 so the stored procedure can also return deleted records.
            if (base.Module.CoreController.CoreControlDetail.User.IsLORLANIXCoder == true)
            {
                isCoder = "1";
            }
            fileContentCommand.Parameters.Include(new cParameter("@LORLANIXCoder", ParameterDirection.Input, DbType.Int32, 0, isCoder));

            return cDataAccess.GetInstance().RetrieveStatement(fileContentCommand);
        }

        #endregion GetBatchFileContent

        #region PreProcessFileHeader

        /// <summary>
        /// This method is used by the core file processing engine to
        /// pre-process the file header and determine whether the file header
        /// needs to contain any special elements - this method is used for solutions
        /// that need to create a custom header - the methods parameters are the elements
        /// located within the class.
        /// 
        /// This method is called by Load within cFileLayout through ProcessBatch.
        /// </summary>
        /// <param name="fileRecords">File records that contains information about the SDS file returned in a pre-made object to append this record too.</param>
        /// <param name="recordCount">Record count - total record count found for SDS file.</param>
        protected override void PreProcessFileHeader(cFileRecords fileRecords, int recordCount)
        {
        }

        #endregion PreProcessFileHeader

        #region CheckBatchRecordLine

        /// <summary>
        /// This method is used to allow custom code to check each line of the batch
        /// file before it is committed to the outputed content object.
        /// 
        /// This method is used for personal information settings if the need to 
        /// be handled like specific case where Street Address on disk is really the label.
        /// 
        /// This method is called by Load within cFileLayout through ProcessBatch.
        /// </summary>
        protected override void CheckBatchRecordLine(long recordID, DataRow content, cFileRecords fileRecords)
        {
            // No need to add file elements if there are no records
            if (cCommonMethods.ParseBoolean(FileSettings[eFileSetting.BatchVerifyOnly]) == true)
            {
                return;
            }

            // Create full line and add to records
            StringBuilder sb = new StringBuilder();

            // The parts are concatenated in a fixed order, and this order sets each field's
            // position in the fixed-width line.
            sb.Append(content["ControlElements"].ToString());

            // Correction Fiscal 2022 or Later
            if (cCommonMethods.ParseInteger(FileSettings[eFileSetting.BatchYear]) >= 2022)
            {
                sb.Append(content["Fiscal2022Elements"].ToString());
                sb.Append(content["ControlElements2"].ToString());
            }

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

            fileRecords.Include(sb.ToString());
        }

        #endregion CheckBatchRecordLine

        #region BatchRecordCommands

        /// <summary>
        /// This method is used by the core file processing engine to
        /// execute any final commands on the database for each record
        /// data ran through the load process.
        /// </summary>
        protected override ICommands BatchRecordCommands()
        {
            cCommands commands = new cCommands();
            // The status update, history insert and audit insert run together as the final
            // commands for the batch.
            commands.Include(CommandStatus());
            commands.Include(CommandFileCreateHistory());
            commands.Include(CommandFileCreateAudit());
            return commands;
        }

        private ICommand CommandStatus()
        {
            // Skip updating if this is a profile run.
            if (cCommonMethods.Left(FileSettings[eFileSetting.InstitutionDisplay], 1) == "6")
            {
                return null;
            }

            StringBuilder sb = new StringBuilder();
            // The records listed for this institution, year and period are marked 16093, so they
            // are not picked again by queries that need 16092.
            sb.Append(" update s set s.IsCorrect = 16093, s.FileCreateDate = convert(varchar(10), GETDATE(), 111) ");
            sb.Append(" from [VH_Status] s inner join W3_FileCreateRecordList l on s.RecordID = l.RecordID ");
            sb.Append(" where l.InstitutionNumber = ");
            sb.Append(cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]));
            sb.Append(" and l.BatchYear = ");
            sb.Append(cCommonMethods.ParseInteger(FileSettings[eFileSetting.BatchYear]));
            sb.Append(" and l.BatchPeriod = ");
            sb.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.BatchPeriod]));
            return CreateCommand(eCommandType.TextStatement, sb.ToString(), 60);
        }

        private ICommand CommandFileCreateHistory()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(" insert into [VH_FileCreateHistory] ([RecordID],[Type],[ProcessDate],[ProcessTime],[UserID]) ");
            // History rows get type 163 with the date as yyyy/mm/dd and the time as hh:mi.
            sb.Append(" select [RecordID], 163, convert(varchar(10), GETDATE(), 111), convert(varchar(5), GETDATE(), 14), ");
            sb.Append(CoreController.CoreControlDetail.User.UserID);
            sb.Append(" from W3_FileCreateRecordList where InstitutionNumber = ");
            sb.Append(cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]));
            sb.Append(" and BatchYear = ");
            sb.Append(cCommonMethods.ParseInteger(FileSettings[eFileSetting.BatchYear]));
            sb.Append(" and BatchPeriod = ");
            sb.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.BatchPeriod]));
            return CreateCommand(eCommandType.TextStatement, sb.ToString(), 60);
        }

        private ICommand CommandFileCreateAudit()
        {
            StringBuilder sb = new StringBuilder();
            // A new Guid gives each audit row its own ID, and the file name column is stored
            // empty.
            sb.Append("insert into	AUD_FileCreate ([AuditID],[AppType],[FileType],[CareType],[IsReSet],[InstSystem],[InstNumber],[BatchYear],[BatchPeriod],[DateFrom],[DateTo],[FileName],[CreateDate],[CoderNumber]) " +
                      "values('" + Guid.NewGuid() + "'," + 20000 + "," + 163 + ",'',0," + cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]));
            sb.Append("," + cCommonMethods.FormatVarchar(FileSettings[eFileSetting.InstitutionDisplay]));
            sb.Append("," + cCommonMethods.ParseInteger(FileSettings[eFileSetting.BatchYear]));
            sb.Append("," + cCommonMethods.FormatVarchar(FileSettings[eFileSetting.BatchPeriod]));
            sb.Append("," + cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateFrom]));
            sb.Append("," + cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateTo]));
            sb.Append(",'',getdate(), " + CoreController.CoreControlDetail.User.UserID + ")");
            return CreateCommand(eCommandType.TextStatement, sb.ToString(), 60);
        }

        #endregion BatchRecordCommands
    }
}
