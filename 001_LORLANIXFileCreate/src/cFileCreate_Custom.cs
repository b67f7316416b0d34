/*
 * Builds the MHRS IAR submission file and supplies a recode element that pads values for DAD and
 * NACRS modules. cFileIAR_MHRS sets up the output file and registers one cFileLayoutIAR_MHRS as
 * its only layout, passing its status and progress events back to the file. The layout calls a
 * stored procedure for assessment rows and organization details, has cIAR_CreateXML turn them into
 * one submission string, and splits that string into one row per line for writing. After the
 * batch, the layout's commands mark records as submitted, log history and audit rows, and clear
 * the working list. Those commands read IARSubmissionID, which only GetAssessment sets, so they
 * rely on the content step having run first.
 */
namespace LORLANIX.FileCreate
{
    using LORLANIX.ClassInterfaces;
    using LORLANIX.Common;
    using LORLANIX.DataAccess;
    using System;
    using System.Data;
    using System.Reflection;
    using System.Text;
    using System.Windows.Forms;

    /// <summary>
    /// Recode element that pads a value on the left with '9' characters when the module's key field
    /// holds "P" for the given occurrence.
    /// </summary>
    public class cFileReCodeProvider999999999XXXXXX : cFileCreateElementReCode
    {
        public cFileReCodeProvider999999999XXXXXX()
        {
        }

        /// <summary>
        /// Picks a handler by module type; only DAD and NACRS are recoded, and any other module
        /// type gets the value back unchanged.
        /// </summary>
        public override string Execute(IModule module, string value, int occurrence)
        {
            eModuleType moduleType = module.ModuleElement.ModuleType;
            if (moduleType != eModuleType.DAD)
            {
                if (moduleType == eModuleType.NACRS)
                {
                    return this.ProcessNACRS(module, value, occurrence);
                }
            }
            else
            {
                return this.ProcessDAD(module, value, occurrence);
            }
            return value;
        }

        /// <summary>
        /// For NACRS the deciding field is FK30603. For example, "12345" with "P" becomes
        /// "999999999912345" (ten nines plus five digits, fifteen characters in all); a value
        /// already fifteen or more characters long comes back unchanged.
        /// </summary>
        private string ProcessNACRS(IModule module, string value, int occurrence)
        {
            if (cCommonMethods.GetFieldElementValidate(module.Fields["FK30603"], occurrence) == "P")
            {
                return value.PadLeft(15, '9');
            }
            return value;
        }

        /// <summary>
        /// Same padding rule as ProcessNACRS, but the deciding field for DAD is FK11003.
        /// </summary>
        private string ProcessDAD(IModule module, string value, int occurrence)
        {
            if (cCommonMethods.GetFieldElementValidate(module.Fields["FK11003"], occurrence) == "P")
            {
                return value.PadLeft(15, '9');
            }
            return value;
        }
    }

    /// <summary>
    /// File-level driver for the MHRS IAR submission; it has no close file and writes into the
    /// profile's IAR\Submit folder.
    /// </summary>
    public class cFileIAR_MHRS : cFile
    {
        internal cFileIAR_MHRS(ICoreController coreController, IModule module, IFileSettings fileSettings) : base(eFileCreateType.MHRS_IAR_File, coreController, module, fileSettings)
        {
            // The sequence number must be stored in FileSettings before the file name is built,
            // because cFileNameIAR_MHRS appends it to the name.
            this.FileSettings[eFileSetting.SequenceNumber] = cGetBatchSequenceNumber.Execute(cCommonMethods.ParseLong(this.FileSettings[eFileSetting.InstitutionSystem]), this.SequenceKey, 3);
            this.CanCreateCloseFile = false;
            this.FolderName = this.ProfileFolder + "\\IAR\\Submit";
            this.FileName = cFileNameIAR_MHRS.Execute(this.FileSettings[eFileSetting.BatchYear], this.FileSettings);
        }

        /// <summary>
        /// Registers one layout and hooks its three progress events to this file's handlers, so the
        /// layout's status and record counts reach the file's own reporting.
        /// </summary>
        protected override IFileLayouts InitializeBatchFileLayouts()
        {
            IFileLayouts batchFileLayouts = new cFileLayouts();
            IFileLayout fileLayoutIAR_MHRS = new cFileLayoutIAR_MHRS(this.FileCreateType, this.CoreController, this.Module, this.FileSettings);
            fileLayoutIAR_MHRS.UpdateFileStatus += new UpdateFileStatusHandler(this.FileLayout_UpdateFileStatus);
            fileLayoutIAR_MHRS.UpdateRecordProgress += new UpdateRecordProgressHandler(this.FileLayout_UpdateRecordProgress);
            fileLayoutIAR_MHRS.UpdateRecordProgressCount += new UpdateRecordProgressCountHandler(this.FileLayout_UpdateRecordProgressCount);
            batchFileLayouts.Include(fileLayoutIAR_MHRS);
            return batchFileLayouts;
        }

        protected override void PreProcessFileHeader()
        {
        }

        /// <summary>
        /// Returns 0 here; the layout sets TotalRecordCount itself from the assessment rows in
        /// ExecuteAssessment.
        /// </summary>
        protected override int GetTotalBatchRecordCount()
        {
            return 0;
        }

        public override bool CheckFacilityFile()
        {
            return true;
        }
    }

    /// <summary>
    /// Layout that turns the stored procedure's assessment data into XML lines, then builds the
    /// post-batch SQL that updates submission state for the same records.
    /// </summary>
    public class cFileLayoutIAR_MHRS : cFileLayout
    {
        /// <summary>
        /// Registers the module set first, then clears the layout elements and resets the record,
        /// batch and abstract counters to zero.
        /// </summary>
        internal cFileLayoutIAR_MHRS(eFileCreateType fileCreateType, ICoreController coreController, IModule module, IFileSettings fileSettings) : base(eFileLayoutType.MHRS_IAR_File, fileCreateType, coreController, module, fileSettings)
        {
            this.BuildModulesList();
            this.FileElements = null;
            this.CurrentRecord = 0;
            this.BatchCount = 0;
            this.BatchNumber = 0;
            this.AbstractNumber = 0;
        }

        private int CurrentRecord { get; set; }

        private int BatchNumber { get; set; }

        private int BatchCount { get; set; }

        private int AbstractNumber { get; set; }

        /// <summary>
        /// OrganizationID, OrganizationName and IARSubmissionID are filled only by GetAssessment
        /// from the second result table; the XML builder and every post-batch command read them.
        /// </summary>
        private string OrganizationID { get; set; }

        private string OrganizationName { get; set; }

        private string IARSubmissionID { get; set; }

        /// <summary>
        /// The module passed in is registered as CurrentMHRSA; the S, C, Q and D modules are
        /// created fresh through CreatedModule.
        /// </summary>
        protected override void BuildModulesList()
        {
            this.Modules.Add(eModuleID.CurrentMHRSA, this.Module);
            this.Modules.Add(eModuleID.CurrentMHRSS, this.CreatedModule(eModuleID.CurrentMHRSS));
            this.Modules.Add(eModuleID.CurrentMHRSC, this.CreatedModule(eModuleID.CurrentMHRSC));
            this.Modules.Add(eModuleID.CurrentMHRSQ, this.CreatedModule(eModuleID.CurrentMHRSQ));
            this.Modules.Add(eModuleID.CurrentMHRSD, this.CreatedModule(eModuleID.CurrentMHRSD));
        }

        /// <summary>
        /// This layout writes no text before or after the file body.
        /// </summary>
        protected override void SetFileSummary()
        {
            this.PreFileSummary = "";
            this.PostFileSummary = "";
        }

        protected override DataSet GetBatchRecordList()
        {
            return null; //Assessment data set retrieved in GetBatchFileContent
        }

        /// <summary>
        /// Lists candidate records with status codes: deleted gives 5, then a missing status counts
        /// as Error, Valid gives 0, Warning gives 4 and anything else gives 3. Because the delete
        /// test comes first, a deleted record reports 5 whatever its status. Records kept are
        /// deleted ones already submitted and not yet sent as deleted, or undeleted ones with a
        /// consent flag above zero that were never submitted, or were submitted and saved again
        /// after the submission time (no correction) or the correction time (corrected).
        /// </summary>
        protected override string GetBatchRecordListSQL()
        {
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.AppendLine(" select v.RecordID ");
            stringBuilder.AppendLine(" ,(case when(isnull(r.IsDelete, 0) <> 0) then 5 when(isnull(s.IsValid, "
                                        + ((int)eIsValid.Error).ToString() + ") = " + ((int)eIsValid.Valid).ToString() + ") then 0 when(isnull(s.IsValid, "
                                        + ((int)eIsValid.Error).ToString() + ") = "
                                        + ((int)eIsValid.Warning).ToString() + ") then 4"
                                        + " else 3 end) as IsValid");

            stringBuilder.AppendLine(" ,(case isnull(s.IsCustomValid, " + ((int)eIsCustomValid.CustomError).ToString() + ") when "
                                        + ((int)eIsCustomValid.CustomValid).ToString() + " then 0 when "
                                        + ((int)eIsCustomValid.CustomWarning).ToString() + " then 4"
                                        + " else 3 end) as IsCustomValid");
            stringBuilder.AppendLine(" ,r.AppID ");
            stringBuilder.AppendLine(" from VH_Record r with(nolock) left join VH_Status s with(nolock) on r.RecordID = s.RecordID left join VH_Visit v with(nolock) on r.RecordID = v.RecordID ");
            stringBuilder.AppendLine(" left join CPI_Record c with(nolock) on r.PatientID = c.RecordID ");
            stringBuilder.AppendLine(" inner join dbo.MHRS_IAR_CCIM with (nolock) on r.RecordID = MHRS_IAR_CCIM.RecordID ");
            // Subquery u gives each visit in the institution and date range its latest Save time
            // from the operation audit, limited to AppID 300000 through 399999; comparing this
            // time with the stored submission or correction time finds records changed since they
            // were last sent.
            stringBuilder.AppendLine(" left join (select m.RecordID, max(n.OperationTime) MaxUpdated  ");
            stringBuilder.AppendLine(" from VH_Visit m with (nolock) ");
            stringBuilder.AppendLine(" inner join dbo.AUD_OperationAudit n with (nolock) on m.RecordID = n.RecordID and n.AppID between 300000 and 399999 ");
            stringBuilder.AppendLine(" where m.InstitutionNumber = " + cCommonMethods.ParseLong(this.FileSettings[eFileSetting.InstitutionSystem]).ToString() + " ");
            stringBuilder.AppendLine(" and m.VisitDate between " + cCommonMethods.FormatVarchar(this.FileSettings[eFileSetting.DateFrom]) + " and " + cCommonMethods.FormatVarchar(this.FileSettings[eFileSetting.DateTo]) + " ");
            stringBuilder.AppendLine(" and n.Operation = " + ((int)eOperation.Save).ToString() + " ");
            stringBuilder.AppendLine(" group by m.RecordID) u on r.RecordID = u.RecordID ");
            stringBuilder.AppendLine(" where(r.IsProfile is null or r.IsProfile = 0) and r.AppType = " + ((int)eModuleType.MHRS).ToString() + " ");
            stringBuilder.AppendLine(" and v.InstitutionNumber = " + cCommonMethods.ParseLong(this.FileSettings[eFileSetting.InstitutionSystem]).ToString() + " ");
            stringBuilder.AppendLine(" and v.VisitDate between " + cCommonMethods.FormatVarchar(this.FileSettings[eFileSetting.DateFrom]) + " and " + cCommonMethods.FormatVarchar(this.FileSettings[eFileSetting.DateTo]) + " ");
            stringBuilder.AppendLine(" and ((r.IsDelete > 0 and MHRS_IAR_CCIM.IAR_CCIM_IsSubmitted = " + ((int)eIAR_CCIM_IsSubmitted.Yes).ToString() + " and IAR_CCIM_IsCorrected <> " + ((int)eIAR_CCIM_IsCorrected.Deleted).ToString() + ") ");
            stringBuilder.AppendLine(" or ((r.IsDelete is null or r.IsDelete = 0) ");
            stringBuilder.AppendLine(" and IAR_ConsentFlag > 0 and (MHRS_IAR_CCIM.IAR_CCIM_IsSubmitted = " + ((int)eIAR_CCIM_IsSubmitted.No).ToString() + " or  ");
            stringBuilder.AppendLine(" (MHRS_IAR_CCIM.IAR_CCIM_IsSubmitted = " + ((int)eIAR_CCIM_IsSubmitted.Yes).ToString() + " and IAR_CCIM_IsCorrected <> " + ((int)eIAR_CCIM_IsCorrected.Deleted).ToString() + " ");
            stringBuilder.AppendLine(" and ((u.MaxUpdated > dbo.ConvertToDate(DateSubmittedToCCIM + ' ' + TimeSubmittedToCCIM) and IAR_CCIM_IsCorrected = " + ((int)eIAR_CCIM_IsCorrected.NoCorrection).ToString() + ")");
            stringBuilder.AppendLine(" or (u.MaxUpdated > dbo.ConvertToDate(DateCorrectedToCCIM + ' ' + TimeCorrectedToCCIM) and IAR_CCIM_IsCorrected = " + ((int)eIAR_CCIM_IsCorrected.Corrected).ToString() + "))))))");
            // Rows come out ordered by chart number, then admit date, then visit date.
            stringBuilder.AppendLine("order by c.ChartNumber, v.AdmitDate, v.VisitDate ");
            return stringBuilder.ToString();
        }

        /// <summary>
        /// Counts the records with the same joins and filters as GetBatchRecordListSQL, minus the
        /// ordering and status columns.
        /// </summary>
        protected override string GetBatchVerifyCountSQL()
        {
            StringBuilder stringBuilder = new StringBuilder();

            stringBuilder.AppendLine(" select count(v.RecordID) ");
            stringBuilder.AppendLine(" from VH_Record r with(nolock) left join VH_Status s with(nolock) on r.RecordID = s.RecordID left join VH_Visit v with(nolock) on r.RecordID = v.RecordID ");
            stringBuilder.AppendLine(" left join CPI_Record c with(nolock) on r.PatientID = c.RecordID ");
            stringBuilder.AppendLine(" inner join dbo.MHRS_IAR_CCIM with (nolock) on r.RecordID = MHRS_IAR_CCIM.RecordID ");
            stringBuilder.AppendLine(" left join (select m.RecordID, max(n.OperationTime) MaxUpdated  ");
            stringBuilder.AppendLine(" from VH_Visit m with (nolock) ");
            stringBuilder.AppendLine(" inner join dbo.AUD_OperationAudit n with (nolock) on m.RecordID = n.RecordID and n.AppID between 300000 and 399999 ");
            stringBuilder.AppendLine(" where m.InstitutionNumber = " + cCommonMethods.ParseLong(this.FileSettings[eFileSetting.InstitutionSystem]).ToString() + " ");
            stringBuilder.AppendLine(" and m.VisitDate between " + cCommonMethods.FormatVarchar(this.FileSettings[eFileSetting.DateFrom]) + " and " + cCommonMethods.FormatVarchar(this.FileSettings[eFileSetting.DateTo]) + " ");
            stringBuilder.AppendLine(" and n.Operation = " + ((int)eOperation.Save).ToString() + " ");
            stringBuilder.AppendLine(" group by m.RecordID) u on r.RecordID = u.RecordID ");
            stringBuilder.AppendLine(" where(r.IsProfile is null or r.IsProfile = 0) and r.AppType = " + ((int)eModuleType.MHRS).ToString() + " ");
            stringBuilder.AppendLine(" and v.InstitutionNumber = " + cCommonMethods.ParseLong(this.FileSettings[eFileSetting.InstitutionSystem]).ToString() + "");
            stringBuilder.AppendLine(" and v.VisitDate between " + cCommonMethods.FormatVarchar(this.FileSettings[eFileSetting.DateFrom]) + " and " + cCommonMethods.FormatVarchar(this.FileSettings[eFileSetting.DateTo]) + "");
            stringBuilder.AppendLine(" and ((r.IsDelete > 0 and MHRS_IAR_CCIM.IAR_CCIM_IsSubmitted = " + ((int)eIAR_CCIM_IsSubmitted.Yes).ToString() + " and IAR_CCIM_IsCorrected <> " + ((int)eIAR_CCIM_IsCorrected.Deleted).ToString() + ") ");
            stringBuilder.AppendLine(" or ((r.IsDelete is null or r.IsDelete = 0) ");
            // Unless AllowErrorFile is exactly "1", the undeleted branch also keeps only rows
            // whose status is missing or not Valid; Append with no newline works because the next
            // fragment starts with a space.
            if (this.FileSettings[eFileSetting.AllowErrorFile] != "1")
            {
                stringBuilder.Append(" and (s.IsValid is null or s.IsValid != " + ((int)eIsValid.Valid).ToString() + ") ");
            }

            stringBuilder.AppendLine(" and IAR_ConsentFlag > 0 and (MHRS_IAR_CCIM.IAR_CCIM_IsSubmitted = " + ((int)eIAR_CCIM_IsSubmitted.No).ToString() + " or  ");
            stringBuilder.AppendLine(" (MHRS_IAR_CCIM.IAR_CCIM_IsSubmitted = " + ((int)eIAR_CCIM_IsSubmitted.Yes).ToString() + " and IAR_CCIM_IsCorrected <> " + ((int)eIAR_CCIM_IsCorrected.Deleted).ToString() + " ");
            stringBuilder.AppendLine(" and ((u.MaxUpdated > dbo.ConvertToDate(DateSubmittedToCCIM + ' ' + TimeSubmittedToCCIM) and IAR_CCIM_IsCorrected = " + ((int)eIAR_CCIM_IsCorrected.NoCorrection).ToString() + ")");
            stringBuilder.AppendLine(" or (u.MaxUpdated > dbo.ConvertToDate(DateCorrectedToCCIM + ' ' + TimeCorrectedToCCIM) and IAR_CCIM_IsCorrected = " + ((int)eIAR_CCIM_IsCorrected.Corrected).ToString() + "))))))");

            return stringBuilder.ToString();
        }

        protected override string GetBatchGrouperCountSQL()
        {
            return "";
        }

        /// <summary>
        /// File content does not come from GetBatchRecordList; it comes from the stored procedure
        /// and XML build in ExecuteAssessment.
        /// </summary>
        protected override DataSet GetBatchFileContent()
        {
            return this.ExecuteAssessment();
        }

        protected override void PreProcessFileHeader(cFileRecords fileRecords, int recordCount)
        {
        }

        /// <summary>
        /// Skips the write in verify-only mode or when no content row is supplied; otherwise each
        /// call adds one XML line from the Data column and raises CurrentRecord by one.
        /// </summary>
        protected override void CheckBatchRecordLine(long recordID, DataRow content, cFileRecords fileRecords)
        {
            if (!cCommonMethods.ParseBoolean(this.FileSettings[eFileSetting.BatchVerifyOnly]) && content != null)
            {
                this.CurrentRecord++;
                fileRecords.Include(content["Data"].ToString());
            }
        }

        /// <summary>
        /// Date and time are taken once, so the status, submitted-record and history commands all
        /// carry the same stamp. The date is the first ten characters of the formatted value.
        /// </summary>
        protected override ICommands BatchRecordCommands()
        {
            string submissionDate = cCommonMethods.GetDateTimeFormatWithBackSlash(DateTime.Now).Substring(0, 10);
            string submissionTime = cCommonMethods.FormatTime(DateTime.Now);

            ICommands Commands = new cCommands();

            // Order matters: the status update and the submitted-record commands read X2 and Z1
            // from W3_FileCreateListMHRS_IAR. The correction update changes only rows that already
            // exist, and the insert then adds only pairs that are still missing. The purge comes
            // last because deleting the list earlier would leave the other commands nothing to
            // match.
            Commands.Include(this.CommandStatusFile(submissionDate, submissionTime));
            Commands.Include(this.CommandSubmitedRecordCorrection());
            Commands.Include(this.CommandSubmitedRecord(submissionDate, submissionTime));
            Commands.Include(this.CommandFileCreateHistory(submissionDate, submissionTime));
            Commands.Include(this.CommandFileCreateAudit());
            Commands.Include(this.CommandPurgeTempList());

            return Commands;
        }

        /// <summary>
        /// A null data set means the procedure call failed, and the method returns null before the
        /// organization checks, which matters because those fields are set only when the data set
        /// is non-null. Missing organization ID or name shows an error box and stops. Zero
        /// assessment rows return the empty data set without any XML build. Otherwise the whole
        /// assessment data set becomes one submission string, and that string is split into rows.
        /// </summary>
        private DataSet ExecuteAssessment()
        {
            DataSet dataSet = this.GetAssessment();
            if (dataSet == null)
            {
                return null;
            }

            if (this.OrganizationID.Length == 0 || this.OrganizationName.Length == 0)
            {
                MessageBox.Show("The Organization ID and Name are mandatory. Please setup in instition profile.", "IAR Submission", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return null;
            }

            if (dataSet.Tables[0].Rows.Count == 0)
            {
                return dataSet;
            }

            // Total progress is the number of assessment rows, not the number of XML lines written
            // later.
            this.TotalRecordCount = dataSet.Tables[0].Rows.Count;

            cIAR_CreateXML IARSubmission = new cIAR_CreateXML(this.OrganizationID, this.OrganizationName, this.IARSubmissionID);
            string submission = IARSubmission.Execute(dataSet, this.FileSettings);

            dataSet = null;
            return GetIARSubmissionRecords(submission);
        }

        /// <summary>
        /// Splits the submission on '\n' and strips '\r', so "a\r\nb" gives rows (1, "a") and (2,
        /// "b"). RecordID auto-increments from 1 in steps of 1. A trailing newline yields a final
        /// empty row, and an empty submission yields one row with empty Data.
        /// </summary>
        public static DataSet GetIARSubmissionRecords(string submission)
        {
            DataSet dataSet = new DataSet();

            DataTable dataTable = new DataTable();
            DataColumn column;
            column = new DataColumn("RecordID", System.Type.GetType("System.Int32"));
            column.AutoIncrement = true;
            column.AutoIncrementSeed = 1;
            column.AutoIncrementStep = 1;
            dataTable.Columns.Add(column);
            column = new DataColumn("Data", System.Type.GetType("System.String"));
            dataTable.Columns.Add(column);

            string[] records = submission.ToString().Split('\n');
            for (int i = 0; i < records.Length; i++)
            {
                DataRow row = dataTable.NewRow();
                row["Data"] = records[i].Replace("\r", "");
                dataTable.Rows.Add(row);
            }

            dataSet.Tables.Add(dataTable);

            return dataSet;
        }

        private DataSet GetAssessment()
        {
            String storedProcedureName = cGetStoredProcedureNameIAR.Execute("FC_IAR_Submission", this.FileSettings[eFileSetting.BatchYear]);

            ICommand command = this.CreateCommand(eCommandType.StoredProcedure, storedProcedureName, 60);
            command.CommandTimeout = 3600;
            command.Parameters.Include(new cParameter("@province", ParameterDirection.Input, DbType.String, 1, cCommonMethods.Left(this.FileSettings[eFileSetting.InstitutionDisplay], 1)));
            command.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, this.FileSettings[eFileSetting.InstitutionSystem]));
            command.Parameters.Include(new cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, this.FileSettings[eFileSetting.BatchYear]));
            command.Parameters.Include(new cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 4, this.FileSettings[eFileSetting.BatchPeriod]));
            command.Parameters.Include(new cParameter("@dateFrom", ParameterDirection.Input, DbType.String, 10, this.FileSettings[eFileSetting.DateFrom]));
            command.Parameters.Include(new cParameter("@dateTo", ParameterDirection.Input, DbType.String, 10, this.FileSettings[eFileSetting.DateTo]));

            DataSet dataSet = cDataAccess.GetInstance().RetrieveStatement(command);

            if (dataSet != null)
            {
                this.OrganizationID = dataSet.Tables[1].Rows[0][0].ToString();
                this.OrganizationName = dataSet.Tables[1].Rows[0][1].ToString();
                this.IARSubmissionID = dataSet.Tables[1].Rows[0][2].ToString();
            }

            return dataSet;
        }

        /// <summary>
        /// Records each listed record once per RecordID and X1 pair: the left join with "s.RecordID
        /// is null" inserts only pairs not already stored. ChartNumber goes into X30, VisitDate
        /// into A1, the institution's ValidateCode into AA4, and the date and time stamp into
        /// CIHIDateSent.
        /// </summary>
        private ICommand CommandSubmitedRecord(string submissionDate, string submissionTime)
        {
            StringBuilder stringBuilder = new StringBuilder();

            stringBuilder.AppendLine(" insert into SU_IAR_Submited_Record([RecordID], [Z1], [X1], [X2], [X30], [AA3], [A1], [AA4], [CIHIDateSent]) ");
            stringBuilder.AppendLine(" select l.RecordID, l.Z1, l.X1, l.X2, l.ChartNumber, l.AA3, l.VisitDate, h.ValidateCode, '" + submissionDate +  " " + submissionTime + "' ");
            stringBuilder.AppendLine(" from W3_FileCreateListMHRS_IAR l left join SU_IAR_Submited_Record s on s.RecordID = l.RecordID and s.X1 = l.X1 ");
            stringBuilder.AppendLine(" left join INST_LookUp h on h.RecordID = l.InstitutionNumber ");
            stringBuilder.AppendLine(" where l.IARSubmissionID = " + this.IARSubmissionID);
            stringBuilder.AppendLine(" and l.BatchYear = " + cCommonMethods.ParseInteger(this.FileSettings[eFileSetting.BatchYear]).ToString());
            stringBuilder.AppendLine(" and l.BatchPeriod = " + cCommonMethods.FormatVarchar(FileSettings[eFileSetting.BatchPeriod]));
            stringBuilder.AppendLine(" and s.RecordID is null ");

            return this.CreateCommand(eCommandType.TextStatement, stringBuilder.ToString(), 60);
        }

        /// <summary>
        /// For pairs already stored, copies the new X2 value and sets CIHIDateSent to the server's
        /// current time, but only where X2 has changed, so a resend with the same X2 leaves the row
        /// alone.
        /// </summary>
        private ICommand CommandSubmitedRecordCorrection()
        {
            StringBuilder stringBuilder = new StringBuilder();

            stringBuilder.AppendLine(" Update s ");
            stringBuilder.AppendLine(" set X2 = l.X2, CIHIDateSent = getdate() ");
            stringBuilder.AppendLine(" from W3_FileCreateListMHRS_IAR l inner join SU_IAR_Submited_Record s on s.RecordID = l.RecordID and s.X1 = l.X1 ");
            stringBuilder.AppendLine(" where l.IARSubmissionID = " + this.IARSubmissionID);
            stringBuilder.AppendLine(" and l.BatchYear = " + cCommonMethods.ParseInteger(this.FileSettings[eFileSetting.BatchYear]).ToString());
            stringBuilder.AppendLine(" and l.BatchPeriod = " + cCommonMethods.FormatVarchar(FileSettings[eFileSetting.BatchPeriod]));
            stringBuilder.AppendLine(" and l.X2 <> s.X2 ");

            return this.CreateCommand(eCommandType.TextStatement, stringBuilder.ToString(), 60);
        }

        /// <summary>
        /// Marks listed records as submitted. The first submission date and time are kept unless
        /// the record was unsubmitted before or the stored value is blank. X2 'C' maps to Corrected
        /// and 'D' to Deleted, anything else to NoCorrection, and the correction date and time are
        /// stamped only for 'C' or 'D'. Rows with Z1 equal to '8' are left out.
        /// </summary>
        private ICommand CommandStatusFile(string submissionDate, string submissionTime)
        {
            StringBuilder stringBuilder = new StringBuilder();

            stringBuilder.AppendLine(" update s set s.IAR_CCIM_IsSubmitted = " + ((int)eIAR_CCIM_IsSubmitted.Yes).ToString() + " ");
            stringBuilder.AppendLine(" , s.DateSubmittedToCCIM = (case when isnull(s.IAR_CCIM_IsSubmitted, 0) in (0, " + ((int)eIAR_CCIM_IsSubmitted.No).ToString() + ") or isnull(s.DateSubmittedToCCIM, '') = '' then '" + submissionDate + "' else s.DateSubmittedToCCIM end) ");  // date submission first time
            stringBuilder.AppendLine(" , s.TimeSubmittedToCCIM = (case when isnull(s.IAR_CCIM_IsSubmitted, 0) in (0, " + ((int)eIAR_CCIM_IsSubmitted.No).ToString() + ") or isnull(s.TimeSubmittedToCCIM, '') = '' then '" + submissionTime + "' else s.TimeSubmittedToCCIM end) ");  // time submission first time
            stringBuilder.AppendLine(" , s.IAR_CCIM_IsCorrected = (case l.X2 when 'C' then " + ((int)eIAR_CCIM_IsCorrected.Corrected).ToString() + " when 'D' then " + ((int)eIAR_CCIM_IsCorrected.Deleted).ToString() + " else " + ((int)eIAR_CCIM_IsCorrected.NoCorrection).ToString() + " end) ");
            stringBuilder.AppendLine(" , s.DateCorrectedToCCIM = (case when l.X2 in ('C', 'D') then '" + submissionDate + "' else s.DateCorrectedToCCIM end) ");  // date correction
            stringBuilder.AppendLine(" , s.TimeCorrectedToCCIM = (case when l.X2 in ('C', 'D') then '" + submissionTime + "' else s.TimeCorrectedToCCIM end) ");  // time correction
            stringBuilder.AppendLine(" from [MHRS_IAR_CCIM] s inner join W3_FileCreateListMHRS_IAR l on s.RecordID = l.RecordID ");
            stringBuilder.AppendLine(" where l.IARSubmissionID = " + this.IARSubmissionID);
            stringBuilder.AppendLine(" and l.BatchYear = " + cCommonMethods.ParseInteger(this.FileSettings[eFileSetting.BatchYear]).ToString());
            stringBuilder.AppendLine(" and l.BatchPeriod = " + cCommonMethods.FormatVarchar(FileSettings[eFileSetting.BatchPeriod]));
            stringBuilder.AppendLine(" and l.Z1 <> '8' ");

            return this.CreateCommand(eCommandType.TextStatement, stringBuilder.ToString(), 60);
        }

        /// <summary>
        /// Writes one history row per distinct RecordID in this submission, tagged with the MHRS
        /// IAR file type, the shared stamp and the current user's ID.
        /// </summary>
        private ICommand CommandFileCreateHistory(string submissionDate, string submissionTime)
        {
            StringBuilder stringBuilder = new StringBuilder();

            stringBuilder.Append(" insert into [VH_FileCreateHistory] ([RecordID],[Type],[ProcessDate],[ProcessTime],[UserID]) ");
            stringBuilder.Append(" select distinct [RecordID], " + ((int)eFileCreateType.MHRS_IAR_File).ToString() + ", '" + submissionDate + "', '" + submissionTime + "', ");
            stringBuilder.Append(this.CoreController.CoreControlDetail.User.UserID);
            stringBuilder.Append(" from W3_FileCreateListMHRS_IAR where IARSubmissionID = " + this.IARSubmissionID);
            stringBuilder.Append(" and BatchYear = " + cCommonMethods.ParseInteger(this.FileSettings[eFileSetting.BatchYear]).ToString());
            stringBuilder.Append(" and BatchPeriod = " + cCommonMethods.FormatVarchar(FileSettings[eFileSetting.BatchPeriod]));

            return this.CreateCommand(eCommandType.TextStatement, stringBuilder.ToString(), 60);
        }

        /// <summary>
        /// Adds one audit row with a new GUID as AuditID. CareType and FileName are empty strings,
        /// IsReSet is 0, and CreateDate is the server time.
        /// </summary>
        private ICommand CommandFileCreateAudit()
        {
            StringBuilder stringBuilder = new StringBuilder();

            stringBuilder.Append("insert into\tAUD_FileCreate ([AuditID],[AppType],[FileType],[CareType],[IsReSet],[InstSystem],[InstNumber],[BatchYear],");
            stringBuilder.Append("[BatchPeriod],[DateFrom],[DateTo],[FileName],[CreateDate],[CoderNumber]) values('");
            stringBuilder.Append(Guid.NewGuid());

            stringBuilder.Append("'," + ((int)eModuleType.MHRS).ToString() + ",");
            stringBuilder.Append(((int)eFileCreateType.MHRS_IAR_File).ToString());
            stringBuilder.Append(",'',0,");
            stringBuilder.Append(cCommonMethods.ParseLong(this.FileSettings[eFileSetting.InstitutionSystem]).ToString());
            stringBuilder.Append(",");
            stringBuilder.Append(cCommonMethods.FormatVarchar(this.FileSettings[eFileSetting.InstitutionDisplay]));
            stringBuilder.Append(",");
            stringBuilder.Append(cCommonMethods.ParseInteger(this.FileSettings[eFileSetting.BatchYear]).ToString());
            stringBuilder.Append(",");
            stringBuilder.Append(cCommonMethods.FormatVarchar(this.FileSettings[eFileSetting.BatchPeriod]));
            stringBuilder.Append(",");
            stringBuilder.Append(cCommonMethods.FormatVarchar(this.FileSettings[eFileSetting.DateFrom]));
            stringBuilder.Append(",");
            stringBuilder.Append(cCommonMethods.FormatVarchar(this.FileSettings[eFileSetting.DateTo]));
            stringBuilder.Append(",'',getdate(), ");
            stringBuilder.Append(this.CoreController.CoreControlDetail.User.UserID);
            stringBuilder.Append(")");

            return this.CreateCommand(eCommandType.TextStatement, stringBuilder.ToString(), 60);
        }

        /// <summary>
        /// Clears the working list by institution, batch year and period, not by submission ID, so
        /// every list row for that batch goes, whatever submission it belongs to.
        /// </summary>
        private ICommand CommandPurgeTempList()
        {
            StringBuilder stringBuilder = new StringBuilder();

            stringBuilder.Append(" delete W3_FileCreateListMHRS_IAR ");
            stringBuilder.Append(" where InstitutionNumber = " + cCommonMethods.ParseLong(this.FileSettings[eFileSetting.InstitutionSystem]).ToString());
            stringBuilder.Append(" and BatchYear = " + cCommonMethods.ParseInteger(this.FileSettings[eFileSetting.BatchYear]).ToString());
            stringBuilder.Append(" and BatchPeriod = " + cCommonMethods.FormatVarchar(FileSettings[eFileSetting.BatchPeriod]));

            return this.CreateCommand(eCommandType.TextStatement, stringBuilder.ToString(), 60);
        }
    }

    internal static class cFileNameIAR_MHRS
    {
        /// <summary>
        /// Batch years below 2018 get an empty name. Every year from 2018 on, 2020 included, uses
        /// the Execute2020 layout.
        /// </summary>
        public static string Execute(string fiscalBatchYear, IFileSettings fileSettings)
        {
            if (cCommonMethods.ParseInteger(fiscalBatchYear) < 2018)   // not for year less then 2018
            {
                return "";
            }
            else if (fiscalBatchYear == "2020")
            {
                return cFileNameIAR_MHRS.Execute2020(fileSettings);
            }
            else
            {
                return cFileNameIAR_MHRS.Execute2020(fileSettings);
            }
        }

        /// <summary>
        /// Joins fixed and setting values with no separators; for example year "2021", period "04",
        /// institution "X123" and sequence "001" give "IAR202104X123001.xml".
        /// </summary>
        private static string Execute2020(IFileSettings fileSettings)
        {
            StringBuilder stringBuilder = new StringBuilder();

            stringBuilder.Append("IAR");
            stringBuilder.Append(fileSettings[eFileSetting.BatchYear]);
            stringBuilder.Append(fileSettings[eFileSetting.BatchPeriod]);
            stringBuilder.Append(fileSettings[eFileSetting.InstitutionDisplay]);
            stringBuilder.Append(fileSettings[eFileSetting.SequenceNumber]);
            stringBuilder.Append(".xml");

            return stringBuilder.ToString();
        }
    }
}
