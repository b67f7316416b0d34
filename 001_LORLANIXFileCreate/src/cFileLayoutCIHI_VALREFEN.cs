/*
 * Prepares and writes one batch submission file for a single institution, batch year and batch
 * period, all read from FileSettings, as a cFileLayout subclass whose protected overrides the base
 * class calls. Two SQL builders describe the batch: a record list that labels each row with a
 * status number, and a verify count that can leave out invalid rows. GetBatchFileContent first
 * runs four year-specific stored procedures that update the stored records, then reads the
 * finished rows with FC_VALREFEN_GetFileRecords. Each row's four sections are joined into one line
 * after a single control header. BatchRecordCommands then updates status, writes history and audit
 * rows and deletes the batch from the working tables, using W3_FileCreateListVALREFEN as the
 * shared list of affected records.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using LORLANIX.Common;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utility;

namespace LORLANIX.FileCreate
{
    /// <summary>
    /// Every query here is built as text from the same settings, so institution and batch year
    /// always go through NumericSetting and text values through FormatVarchar, and each command
    /// uses a 60 second timeout.
    /// </summary>
    public class cFileLayoutCIHI_VALREFEN : cFileLayout
    {

        #region Initialize/Destroy

        /// <summary>
        /// Hands the VALREFEN_CIHI_File layout type to the base constructor before BuildModulesList
        /// runs, so the base Module and Modules members are already set when the three module
        /// entries are added.
        /// </summary>
        internal cFileLayoutCIHI_VALREFEN(eFileCreateType fileCreateType, ICoreController coreController,
            IModule module, IFileSettings fileSettings)
            : base(eFileLayoutType.VALREFEN_CIHI_File, fileCreateType, coreController, module, fileSettings)
        {

            //add all the different modules associated to this File Create
            BuildModulesList();

            FileElements = null;

            CurrentRecord = 0;

            BatchCount = 0;
            BatchNumber = 0;
            AbstractNumber = 0;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Incremented once for each line CheckBatchRecordLine writes; rows skipped by its early
        /// return are not counted.
        /// </summary>
        private int CurrentRecord { get; set; }
        private int BatchNumber { get; set; }
        private int BatchCount { get; set; }
        private int AbstractNumber { get; set; }

        #endregion

        /// <summary>
        /// Turns a setting into an unquoted integer literal for SQL text: whatever integer
        /// ParseInteger yields is rendered by int.ToString, so a result of 42 is written as 42,
        /// with no padding or quotes.
        /// </summary>
        private string NumericSetting(eFileLayoutVALREFEN_CIHI setting)
        {
            return (cCommonMethods.ParseInteger(FileSettings[(eFileSetting)setting]).ToString());
        }

        /// <summary>
        /// Registers three modules, each keyed by a VALREFEN enum value cast to eModuleID: the File
        /// key reuses the module given to the constructor, while GroupingFile and LogFile get new
        /// modules from CreatedModule.
        /// </summary>
        protected override void BuildModulesList()
        {
            Modules.Add((eModuleID)eFileLayoutVALREFEN_CIHI.File, Module);
            Modules.Add((eModuleID)eFileLayoutVALREFEN_CIHI.GroupingFile, CreatedModule((eModuleID)eFileLayoutVALREFEN_CIHI.GroupingFile));
            Modules.Add((eModuleID)eFileLayoutVALREFEN_CIHI.LogFile, CreatedModule((eModuleID)eFileLayoutVALREFEN_CIHI.LogFile));
        }

        /// <summary>
        /// Both texts read counts held by the base class, TotalRecordCount before the file is
        /// written and VerifyRecordCount after it.
        /// </summary>
        protected override void SetFileSummary()
        {
            PreFileSummary = "VALREFEN: total records in batch: " + TotalRecordCount;
            PostFileSummary = "VALREFEN: final valid records in batch file: " + VerifyRecordCount;
        }

        /// <summary>
        /// Returns null rather than a DataSet; the record list for this layout is given as SQL text
        /// by GetBatchRecordListSQL.
        /// </summary>
        protected override DataSet GetBatchRecordList()
        {
            return null;
        }
        /// <summary>
        /// Rows need a VH_Status and a VH_Visit row (inner joins), while CPI_Record is a left join,
        /// so a missing chart record leaves ChartNumber null and only changes the sort order.
        /// </summary>
        protected override string GetBatchRecordListSQL()
        {
            //select list of B form id with the file create status assigned for this batch
            //  then order by correct status, admit date then chart number

            StringBuilder builder = new StringBuilder();

            builder.Append(" select v.RecordID ");
            // The CASE branches are tried in order: any non-zero IsDelete gives 5 whatever the
            // status, then IsValid 9951 gives 0, 9952 gives 4, and anything else, including a null
            // IsValid (mapped to 9953), gives 3. For example, a deleted row with IsValid 9951 gets
            // 5, not 0.
            builder.Append(" ,(case when(isnull(r.IsDelete, 0) <> 0) then 5 when(isnull(s.IsValid, 9953) = 9951) then 0 when(isnull(s.IsValid, 9953) = 9952) then 4 else 3 end) as IsValid");
            // Every row gets the constant 0 here; no custom validation value is computed by this
            // query.
            builder.Append(" ,0 as IsCustomValid");
            builder.Append(" ,r.AppID ");
            builder.Append(" from VH_Record r with (nolock) inner join VH_Status s with (nolock) on r.RecordID = s.RecordID inner join VH_Visit v with (nolock) on r.RecordID = v.RecordID left join CPI_Record c with (nolock) on r.PatientID = c.RecordID ");
            // Profile rows (IsProfile null or 0 are kept) and any AppType other than 100000 are
            // excluded.
            builder.Append(" where (r.IsProfile is null or r.IsProfile = 0) and r.AppType = 100000 ");
            // Only assessment types 9001, 9002 and 9003 are listed, the same three types counted
            // by GetBatchVerifyCountSQL.
            builder.Append(" and (r.AssessmentType = 9001 or r.AssessmentType = 9002 or r.AssessmentType = 9003)");
            //  no restriction that record is complete and valid

            builder.Append(" and (((r.IsDelete is null or r.IsDelete = 0) and s.IsFileCreate = 9971) ");
            // Closes the group opened on the line above: a row qualifies when it is not deleted
            // and has IsFileCreate 9971, or when it has IsCorrect 9982 whether deleted or not,
            // which is how deleted rows reach the CASE value 5.
            builder.Append(" or s.IsCorrect = 9982) ");  //correction to resend file
            //start with the institution

            builder.Append(" and v.InstitutionNumber = ");
            // The institution number is written as a bare integer, so this comparison is numeric.
            builder.Append(NumericSetting(eFileLayoutVALREFEN_CIHI.Institution));

            //also restrict data entry records by visit date, so don't get records
            //  from another batch/quarter that has the same visit date

            builder.Append(" and v.VisitDate between " + cCommonMethods.FormatVarchar(FileSettings[(eFileSetting)eFileLayoutVALREFEN_CIHI.DateFrom]));
            // Both dates go in as quoted text, and BETWEEN includes rows that fall on DateFrom and
            // on DateTo.
            builder.Append(" and " + cCommonMethods.FormatVarchar(FileSettings[(eFileSetting)eFileLayoutVALREFEN_CIHI.DateTo]));

            //order by correction status/admit date then chart number

            builder.Append(" order by s.IsCorrect, v.AdmitDate, c.ChartNumber ");

            // The list is ordered by IsCorrect first, so rows sharing a correction value stay
            // together, then by admit date and chart number.
            return (builder.ToString());
        }
        /// <summary>
        /// Builds a count over the same tables, types and date range as the record list, but the
        /// delete filter here covers both the file-create and the correction branch, so deleted
        /// rows are never counted.
        /// </summary>
        protected override string GetBatchVerifyCountSQL()
        {
            StringBuilder builder = new StringBuilder();

            builder.Append(" select count(v.RecordID) ");
            builder.Append(" from VH_Record r with (nolock) inner join VH_Status s with (nolock) on r.RecordID = s.RecordID inner join VH_Visit v with (nolock) on r.RecordID = v.RecordID left join CPI_Record c with (nolock) on r.PatientID = c.RecordID  ");
            builder.Append(" where (r.IsProfile is null or r.IsProfile = 0) and r.AppType = 100000 ");
            builder.Append(" and (r.AssessmentType = 9001 or r.AssessmentType = 9002 or r.AssessmentType = 9003)");
            //  either in file create status or correct status
            builder.Append(" and (r.IsDelete is null or r.IsDelete = 0) ");
            // Unlike the record list, a row with IsCorrect 9982 must also be undeleted to be
            // counted.
            builder.Append(" and (s.IsCorrect = 9982 ");  //correction to resend file
            builder.Append(" or s.IsFileCreate = 9971 )");

            //start with the institution

            builder.Append(" and v.InstitutionNumber = ");
            // The same institution literal as the record list, so both queries cover the same
            // institution.
            builder.Append(NumericSetting(eFileLayoutVALREFEN_CIHI.Institution));

            // The same inclusive visit date range as the record list, built from the same two
            // settings.
            builder.Append(" and v.VisitDate between " + cCommonMethods.FormatVarchar(FileSettings[(eFileSetting)eFileLayoutVALREFEN_CIHI.DateFrom]));
            builder.Append(" and " + cCommonMethods.FormatVarchar(FileSettings[(eFileSetting)eFileLayoutVALREFEN_CIHI.DateTo]));

            //  only complete and valid records for A/D/F (Abstract) forms
            //      only do this when only sending valid abstract

            if (FileSettings[(eFileSetting)eFileLayoutVALREFEN_CIHI.IncludeInvalid] != "1")
            {
                // Applies unless IncludeInvalid is exactly "1"; a value such as "true" or an empty
                // setting still removes rows with IsValid 9951, while rows with a null IsValid are
                // always kept.
                builder.Append(" and (s.IsValid is null or s.IsValid != 9951) ");
            }

            return (builder.ToString());
        }
        /// <summary>
        /// An empty string is returned: this layout has no grouper count query.
        /// </summary>
        protected override string GetBatchGrouperCountSQL()
        {
            return ("");
        }

        /// <summary>
        /// The admit, discharge, follow-up and delete procedures run one after another in this
        /// order, each finishing before the next starts, and only then are the file rows read, so
        /// the rows reflect every update those procedures made.
        /// </summary>
        protected override DataSet GetBatchFileContent()
        {
            //execute command to update various fields on data entry form record

            ExecuteAdmitAssessment();
            // Uses the same six parameters as the admit call, with the procedure name resolved for
            // the discharge form.
            ExecuteDischargeAssessment();
            // The follow-up procedure, again with the same six parameters.
            ExecuteFollowUpAssessment();
            // The delete procedure runs last of the four, just before the file rows are retrieved.
            ExecuteDelete();

            //create parameteres list to pass into stored procedure

            ICommand parametersBP = CreateCommand(eCommandType.StoredProcedure, "FC_VALREFEN_GetFileRecords", 60);

            // Only institution, batch year and batch period are passed to the read procedure; the
            // date range and province are used only by the four update procedures.
            parametersBP.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0,
                                            FileSettings[(eFileSetting)eFileLayoutVALREFEN_CIHI.Institution]));
            // Batch year and batch period are sent as strings of size 4.
            parametersBP.Parameters.Include(new cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4,
                                            FileSettings[(eFileSetting)eFileLayoutVALREFEN_CIHI.BatchYear]));
            parametersBP.Parameters.Include(new cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 4,
                                            FileSettings[(eFileSetting)eFileLayoutVALREFEN_CIHI.BatchPeriod]));

            // CheckBatchRecordLine reads the columns Section1 to Section4 from the rows it
            // receives.
            return (cDataAccess.GetInstance().RetrieveStatement(parametersBP));
        }

        /// <summary>
        /// Writes exactly one header record, built from province, batch year, batch period, the
        /// record count passed in by the caller and the Created setting, in that argument order.
        /// </summary>
        protected override void PreProcessFileHeader(cFileRecords fileRecords, int recordCount)
        {
            //no version or file format in this file
            //  concerned only for the client not the state of the project

            fileRecords.Include(cControlHeaderCIHI_VALREFEN.Execute(FileSettings[(eFileSetting)eFileLayoutVALREFEN_CIHI.Province],
                FileSettings[(eFileSetting)eFileLayoutVALREFEN_CIHI.BatchYear],
                FileSettings[(eFileSetting)eFileLayoutVALREFEN_CIHI.BatchPeriod],
                //record count in batch (valid/invalid)
                recordCount.ToString(),
                //file create date
                FileSettings[(eFileSetting)eFileLayoutVALREFEN_CIHI.Created]));
        }

        /// <summary>
        /// Writes one line per data row by joining the row's four section columns; recordID is not
        /// read here.
        /// </summary>
        protected override void CheckBatchRecordLine(Int64 recordID, DataRow content, cFileRecords fileRecords)
        {
            //if invalid or null return
            if ((cCommonMethods.ParseBoolean(FileSettings[(eFileSetting)eFileLayoutVALREFEN_CIHI.Invalid]))
                 || (content == null))
            {
                // When the Invalid setting parses as true, every call returns here, so no data
                // lines are written at all; a null row is skipped the same way.
                return;
            }

            // Counted before the line is built, so every row that gets past the guard counts, even
            // if all four sections turn out empty.
            CurrentRecord++;

            //generate B form for this visit and add to the file records collection

            StringBuilder builder = new StringBuilder();

            // A DataRow indexer returns DBNull.Value, not null, for a database null, so such a
            // value passes this check and appends an empty string.
            if (content["Section1"] != null)
            {
                builder.Append(content["Section1"].ToString());
            }
            if (content["Section2"] != null)
            {
                builder.Append(content["Section2"].ToString());
            }
            if (content["Section3"] != null)
            {
                builder.Append(content["Section3"].ToString());
            }
            if (content["Section4"] != null)
            {
                builder.Append(content["Section4"].ToString());
            }

            // The sections are joined with no separator, in column order: sections "A", "B", empty
            // and "D" give the line "ABD".
            fileRecords.Include(builder.ToString());
        }

        /// <summary>
        /// Order matters, assuming cCommands runs its commands in the order they are included.
        /// CommandAbstract and CommandStatusFile both select on IsFileCreate 9971, and
        /// CommandStatusFile changes it to 9972, so the abstract update has to come first or it
        /// would match nothing. The purge audit reads VH_Record, VH_Status, VH_Visit,
        /// VH_Demographic and VALREFEN_ClientInfo, so it has to run before the deletes below remove
        /// those rows.
        /// </summary>
        protected override ICommands BatchRecordCommands()
        {
            cCommands commands = new cCommands();

            //update abstract table with information from CIHI lookup table

            commands.Include(CommandAbstract());

            //update status to correct or file create
            //  create history and audit records

            commands.Include(CommandStatusCorrect());
            commands.Include(CommandStatusFile());
            commands.Include(CommandFileCreateHistory());
            commands.Include(CommandFileCreateAudit());

            //create audit record and clear records from work table for this batch type

            commands.Include(CommandPurgeAudit());
            // Each delete joins on W3_FileCreateListVALREFEN, which is not among the purged
            // tables, so the list is still there for every one of these commands.
            commands.Include(CommandPurge("VH_Profile"));
            commands.Include(CommandPurge("VH_Record"));
            commands.Include(CommandPurge("VH_Demographic"));
            commands.Include(CommandPurge("VH_Visit"));
            commands.Include(CommandPurge("VH_Status"));
            commands.Include(CommandPurge("VH_FileCreateHistory"));
            commands.Include(CommandPurge("VH_InterchangeHistory"));
            commands.Include(CommandPurge("VALREFEN_UserDefinedSet1"));
            commands.Include(CommandPurge("VALREFEN_UserDefinedSet2"));
            commands.Include(CommandPurge("VALREFEN_UserDefinedSet3"));
            commands.Include(CommandPurge("VALREFEN_UserDefinedSet4"));
            commands.Include(CommandPurge("VALREFEN_UserDefinedSet5"));

            return (commands);
        }

        /// <summary>
        /// The procedure name is resolved from the FileYear setting, so each file year can call its
        /// own procedure; the other three Execute methods pass the same six parameters and differ
        /// only in the base name.
        /// </summary>
        private void ExecuteAdmitAssessment()
        {
            //get stored procedure name based on file year

            string procedureName = cGetStoredProcedureNameVALREFEN.Execute("FC_VALREFEN_A_SubmitCorrect", FileSettings[(eFileSetting)eFileLayoutVALREFEN_CIHI.FileYear]);

            //call stored procedure to set fields used to generate abstract 
            //  by performing lookup of abstract tables which correlate our answers into values for file generation

            ICommand parameters = CreateCommand(eCommandType.StoredProcedure, procedureName, 60);

            // Only the first character of the province setting is sent, as a one-character string:
            // a setting of "XY" is sent as "X".
            parameters.Parameters.Include(new cParameter("@province", ParameterDirection.Input,
                                          DbType.String, 1,
                                          cCommonMethods.Left(FileSettings[(eFileSetting)eFileLayoutVALREFEN_CIHI.Province], 1)));
            parameters.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0,
                                          FileSettings[(eFileSetting)eFileLayoutVALREFEN_CIHI.Institution]));
            parameters.Parameters.Include(new cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4,
                                          FileSettings[(eFileSetting)eFileLayoutVALREFEN_CIHI.BatchYear]));
            parameters.Parameters.Include(new cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 4,
                                          FileSettings[(eFileSetting)eFileLayoutVALREFEN_CIHI.BatchPeriod]));
            // Both dates are sent as strings of size 10, exactly as they appear in the settings,
            // with no conversion here.
            parameters.Parameters.Include(new cParameter("@dateFrom", ParameterDirection.Input,
                                          DbType.String, 10,
                                          FileSettings[(eFileSetting)eFileLayoutVALREFEN_CIHI.DateFrom]));
            parameters.Parameters.Include(new cParameter("@dateTo", ParameterDirection.Input,
                                          DbType.String, 10,
                                          FileSettings[(eFileSetting)eFileLayoutVALREFEN_CIHI.DateTo]));

            // No result is read; the call only updates stored data before the file rows are
            // retrieved.
            cDataAccess.GetInstance().ExecuteStatement(parameters);
        }
        /// <summary>
        /// The same steps as ExecuteAdmitAssessment, with the base name
        /// FC_VALREFEN_D_SubmitCorrect.
        /// </summary>
        private void ExecuteDischargeAssessment()
        {
            //get stored procedure name based on file year

            string procedureName = cGetStoredProcedureNameVALREFEN.Execute("FC_VALREFEN_D_SubmitCorrect", FileSettings[(eFileSetting)eFileLayoutVALREFEN_CIHI.FileYear]);

            //call stored procedure to set fields used to generate abstract 
            //  by performing lookup of abstract tables which correlate our answers into values for file generation

            ICommand parameters = CreateCommand(eCommandType.StoredProcedure, procedureName, 60);

            parameters.Parameters.Include(new cParameter("@province", ParameterDirection.Input,
                                          DbType.String, 1,
                                          cCommonMethods.Left(FileSettings[(eFileSetting)eFileLayoutVALREFEN_CIHI.Province], 1)));
            parameters.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0,
                                          FileSettings[(eFileSetting)eFileLayoutVALREFEN_CIHI.Institution]));
            parameters.Parameters.Include(new cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4,
                                          FileSettings[(eFileSetting)eFileLayoutVALREFEN_CIHI.BatchYear]));
            parameters.Parameters.Include(new cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 4,
                                          FileSettings[(eFileSetting)eFileLayoutVALREFEN_CIHI.BatchPeriod]));
            parameters.Parameters.Include(new cParameter("@dateFrom", ParameterDirection.Input,
                                          DbType.String, 10,
                                          FileSettings[(eFileSetting)eFileLayoutVALREFEN_CIHI.DateFrom]));
            parameters.Parameters.Include(new cParameter("@dateTo", ParameterDirection.Input,
                                          DbType.String, 10,
                                          FileSettings[(eFileSetting)eFileLayoutVALREFEN_CIHI.DateTo]));

            // Runs to completion before ExecuteFollowUpAssessment starts.
            cDataAccess.GetInstance().ExecuteStatement(parameters);
        }
        /// <summary>
        /// The same steps as ExecuteAdmitAssessment, with the base name
        /// FC_VALREFEN_F_SubmitCorrect.
        /// </summary>
        private void ExecuteFollowUpAssessment()
        {
            //get stored procedure name based on file year

            string procedureName = cGetStoredProcedureNameVALREFEN.Execute("FC_VALREFEN_F_SubmitCorrect", FileSettings[(eFileSetting)eFileLayoutVALREFEN_CIHI.FileYear]);

            //call stored procedure to set fields used to generate abstract 
            //  by performing lookup of abstract tables which correlate our answers into values for file generation

            ICommand parameters = CreateCommand(eCommandType.StoredProcedure, procedureName, 60);

            parameters.Parameters.Include(new cParameter("@province", ParameterDirection.Input,
                                          DbType.String, 1,
                                          cCommonMethods.Left(FileSettings[(eFileSetting)eFileLayoutVALREFEN_CIHI.Province], 1)));
            parameters.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0,
                                          FileSettings[(eFileSetting)eFileLayoutVALREFEN_CIHI.Institution]));
            parameters.Parameters.Include(new cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4,
                                          FileSettings[(eFileSetting)eFileLayoutVALREFEN_CIHI.BatchYear]));
            parameters.Parameters.Include(new cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 4,
                                          FileSettings[(eFileSetting)eFileLayoutVALREFEN_CIHI.BatchPeriod]));
            parameters.Parameters.Include(new cParameter("@dateFrom", ParameterDirection.Input,
                                          DbType.String, 10,
                                          FileSettings[(eFileSetting)eFileLayoutVALREFEN_CIHI.DateFrom]));
            parameters.Parameters.Include(new cParameter("@dateTo", ParameterDirection.Input,
                                          DbType.String, 10,
                                          FileSettings[(eFileSetting)eFileLayoutVALREFEN_CIHI.DateTo]));
                                          
            // Runs to completion before ExecuteDelete starts.
            cDataAccess.GetInstance().ExecuteStatement(parameters);
        }
        
        /// <summary>
        /// The same six parameters as the three assessment calls, with the base name
        /// FC_VALREFEN_Delete, also resolved for the file year.
        /// </summary>
        private void ExecuteDelete()
        {
            //get stored procedure name based on file year

            string procedureName = cGetStoredProcedureNameVALREFEN.Execute("FC_VALREFEN_Delete", FileSettings[(eFileSetting)eFileLayoutVALREFEN_CIHI.FileYear]);

            //call stored procedure to set fields used to generate abstract 
            //  by performing lookup of abstract tables which correlate our answers into values for file generation

            ICommand parameters = CreateCommand(eCommandType.StoredProcedure, procedureName, 60);

            parameters.Parameters.Include(new cParameter("@province", ParameterDirection.Input,
                                          DbType.String, 1,
                                          cCommonMethods.Left(FileSettings[(eFileSetting)eFileLayoutVALREFEN_CIHI.Province], 1)));
            parameters.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0,
                                          FileSettings[(eFileSetting)eFileLayoutVALREFEN_CIHI.Institution]));
            parameters.Parameters.Include(new cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4,
                                          FileSettings[(eFileSetting)eFileLayoutVALREFEN_CIHI.BatchYear]));
            parameters.Parameters.Include(new cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 4,
                                          FileSettings[(eFileSetting)eFileLayoutVALREFEN_CIHI.BatchPeriod]));
            parameters.Parameters.Include(new cParameter("@dateFrom", ParameterDirection.Input,
                                          DbType.String, 10,
                                          FileSettings[(eFileSetting)eFileLayoutVALREFEN_CIHI.DateFrom]));
            parameters.Parameters.Include(new cParameter("@dateTo", ParameterDirection.Input,
                                          DbType.String, 10,
                                          FileSettings[(eFileSetting)eFileLayoutVALREFEN_CIHI.DateTo]));
                                          
            // The last of the four updates that run before the file rows are retrieved.
            cDataAccess.GetInstance().ExecuteStatement(parameters);
        }

        #region Commands

        /// <summary>
        /// Copies BatchYear and BatchPeriodID from the batch list into VALREFEN_ClientInfo, but
        /// only for records whose status still has IsFileCreate 9971 and that belong to this
        /// institution, year and period.
        /// </summary>
        private ICommand CommandAbstract()
        {
            StringBuilder builder = new StringBuilder();

            // The list row is matched on its BatchPeriod text, but the value written into
            // a.BatchPeriod is the list's BatchPeriodID column.
            builder.Append(" update a set a.BatchYear = l.BatchYear, a.BatchPeriod = l.BatchPeriodID ");
            builder.Append(" from VALREFEN_ClientInfo a inner join W3_FileCreateListVALREFEN l on a.RecordID = l.RecordID ");
            builder.Append(" inner join [VH_Status] s on a.RecordID = s.RecordID ");
            builder.Append(" where s.IsFileCreate = 9971 and l.InstitutionNumber = ");
            builder.Append(NumericSetting(eFileLayoutVALREFEN_CIHI.Institution));
            builder.Append(" and l.BatchYear = ");
            builder.Append(NumericSetting(eFileLayoutVALREFEN_CIHI.BatchYear));
            builder.Append(" and l.BatchPeriod = ");
            builder.Append(cCommonMethods.FormatVarchar(FileSettings[(eFileSetting)eFileLayoutVALREFEN_CIHI.BatchPeriod]));

            // Returned unexecuted; BatchRecordCommands collects it with the other commands.
            return (CreateCommand(eCommandType.TextStatement, builder.ToString(), 60));
        }

        /// <summary>
        /// For listed records with IsCorrect 9982, sets IsCorrect to 9983 and IsComplete to 9961,
        /// and stamps today's date in style 111 (yyyy/mm/dd).
        /// </summary>
        private ICommand CommandStatusCorrect()
        {
            StringBuilder builder = new StringBuilder();

            builder.Append(" update s set s.IsCorrect = 9983, s.IsComplete = 9961, s.FileCreateDate = convert(varchar(10), GETDATE(), 111) ");
            builder.Append(" from [VH_Status] s inner join W3_FileCreateListVALREFEN l on s.RecordID = l.RecordID ");
            // Because the new IsCorrect value differs from the one matched here, running this
            // command a second time changes no rows.
            builder.Append(" where s.IsCorrect = 9982 and l.InstitutionNumber = ");
            builder.Append(NumericSetting(eFileLayoutVALREFEN_CIHI.Institution));
            builder.Append(" and l.BatchYear = ");
            builder.Append(NumericSetting(eFileLayoutVALREFEN_CIHI.BatchYear));
            builder.Append(" and l.BatchPeriod = ");
            builder.Append(cCommonMethods.FormatVarchar(FileSettings[(eFileSetting)eFileLayoutVALREFEN_CIHI.BatchPeriod]));

            return (CreateCommand(eCommandType.TextStatement, builder.ToString(), 60));
        }

        /// <summary>
        /// For listed records with IsFileCreate 9971, sets it to 9972 with the same IsComplete
        /// value and date stamp; once run, no rows with 9971 are left in the batch for later
        /// commands to match.
        /// </summary>
        private ICommand CommandStatusFile()
        {
            StringBuilder builder = new StringBuilder();

            builder.Append(" update s set s.IsFileCreate = 9972, s.IsComplete = 9961, s.FileCreateDate = convert(varchar(10), GETDATE(), 111) ");
            builder.Append(" from [VH_Status] s inner join W3_FileCreateListVALREFEN l on s.RecordID = l.RecordID ");
            builder.Append(" where s.IsFileCreate = 9971 and l.InstitutionNumber = ");
            builder.Append(NumericSetting(eFileLayoutVALREFEN_CIHI.Institution));
            builder.Append(" and l.BatchYear = ");
            builder.Append(NumericSetting(eFileLayoutVALREFEN_CIHI.BatchYear));
            builder.Append(" and l.BatchPeriod = ");
            builder.Append(cCommonMethods.FormatVarchar(FileSettings[(eFileSetting)eFileLayoutVALREFEN_CIHI.BatchPeriod]));

            return (CreateCommand(eCommandType.TextStatement, builder.ToString(), 60));
        }

        /// <summary>
        /// Adds one history row of type 192 for every list entry of this institution, year and
        /// period, whatever its DataRecordType or status.
        /// </summary>
        private ICommand CommandFileCreateHistory()
        {
            StringBuilder builder = new StringBuilder();

            //add new record to history table for all of the records purged       

            builder.Append(" insert into [VH_FileCreateHistory] ([RecordID],[Type],[ProcessDate],[ProcessTime],[UserID]) ");
            // Style 14 gives hh:mi:ss:mmm and varchar(5) keeps only hh:mi, so a time of
            // 14:05:33.120 is stored as 14:05.
            builder.Append(" select [RecordID], 192, convert(varchar(10), GETDATE(), 111), convert(varchar(5), GETDATE(), 14), ");
            // The current user's ID is written straight into the SELECT list as a literal value.
            builder.Append(CoreController.CoreControlDetail.User.UserID);
            builder.Append(" from W3_FileCreateListVALREFEN where InstitutionNumber = ");
            builder.Append(NumericSetting(eFileLayoutVALREFEN_CIHI.Institution));
            builder.Append(" and BatchYear = ");
            builder.Append(NumericSetting(eFileLayoutVALREFEN_CIHI.BatchYear));
            builder.Append(" and BatchPeriod = ");
            builder.Append(cCommonMethods.FormatVarchar(FileSettings[(eFileSetting)eFileLayoutVALREFEN_CIHI.BatchPeriod]));

            return (CreateCommand(eCommandType.TextStatement, builder.ToString(), 60));
        }

        /// <summary>
        /// Inserts a single audit row for the whole run, not one per record.
        /// </summary>
        private ICommand CommandFileCreateAudit()
        {
            //add audit record to identify full details of file create
            //all that is known is deleted from memory.  Archived in File Purge History

            StringBuilder builder = new StringBuilder();

            builder.Append("insert into");
            builder.Append("\tAUD_FileCreate ");
            builder.Append("([AuditID],[AppType],[FileType],[CareType],[IsReSet],[InstSystem],[InstNumber],[BatchYear],[BatchPeriod],[DateFrom],[DateTo],[FileName],[CreateDate],[CoderNumber])");
            builder.Append(" values(");
            // A new GUID is used for each audit row. The institution goes into the InstSystem column
            // and the province setting into InstNumber.
            builder.Append("'" + Guid.NewGuid() + "'");
            // AppType 100000 matches the AppType filter in the record queries, and FileType 192
            // matches the Type value written to VH_FileCreateHistory.
            builder.Append("," + 100000);
            builder.Append("," + 192);
            // CareType and FileName are stored as empty strings, and IsReSet is 0.
            builder.Append("," + "''");
            builder.Append("," + 0);
            builder.Append("," + NumericSetting(eFileLayoutVALREFEN_CIHI.Institution));
            builder.Append("," + cCommonMethods.FormatVarchar(FileSettings[(eFileSetting)eFileLayoutVALREFEN_CIHI.Province]));
            builder.Append("," + NumericSetting(eFileLayoutVALREFEN_CIHI.BatchYear));
            builder.Append("," + cCommonMethods.FormatVarchar(FileSettings[(eFileSetting)eFileLayoutVALREFEN_CIHI.BatchPeriod]));
            builder.Append("," + cCommonMethods.FormatVarchar(FileSettings[(eFileSetting)eFileLayoutVALREFEN_CIHI.DateFrom]));
            builder.Append("," + cCommonMethods.FormatVarchar(FileSettings[(eFileSetting)eFileLayoutVALREFEN_CIHI.DateTo]));
            builder.Append("," + "''");
            //getdate is sortable DateTime field, no need to convert
            builder.Append("," + "getdate(), ");
            // The user ID fills CoderNumber, the last column in the list.
            builder.Append(CoreController.CoreControlDetail.User.UserID);
            builder.Append(")");

            return (CreateCommand(eCommandType.TextStatement, builder.ToString(), 60));
        }

        /// <summary>
        /// Inserts one AUD_Purge row for each listed record of DataRecordType 1 that has at least
        /// one AUD_OperationAudit row with ModuleType 200000 and Operation 5; because that subquery
        /// is an inner join, listed records without such an audit row get no purge audit row.
        /// </summary>
        private ICommand CommandPurgeAudit()
        {
            //create audit record for any record currently in this batch type
            //  include last time the record was changed, who changed it and basic details on the record

            StringBuilder builder = new StringBuilder();

            builder.Append(" insert into [AUD_Purge] ");
            builder.Append(" ([ModuleType],[AppID],[RecordID],[InstitutionNumber],[ChartNumber],[FullName],[EncounterNumber],[EncounterSequence],[VisitDate],[VisitTime] ");
            builder.Append(" ,[DeleteUserID],[DeleteCoder],[DeleteDate],[DeleteTime],[PurgeUserID],[PurgeCoder],[PurgeDate],[PurgeTime] ");
            builder.Append(" ,[CIHIDateSent],[BatchYear],[BatchPeriod],[BatchNumber],[AbstractNumber],[IsComplete],[IsValid],[IsFileCreate],[IsFileCorrect],[DeleteReason],UniversalEpisodeIdentifier) ");
            builder.Append(" select 200000, r.AppID, r.RecordID, i.ValidateCode, c.ChartNumber ");
            // FullName is built as "Last, First Middle", with empty text for any null part, so a
            // record with no middle name ends in a trailing space.
            builder.Append(" , ISNULL(d.LastName, '') + ', ' + ISNULL(d.FirstName, '') + ' ' + ISNULL(d.MiddleName, ''), v.EncounterNumber ");
            // Pads the encounter sequence to three digits: 7 becomes '  7' and then 007, 42
            // becomes 042, and a null sequence becomes 0 and then 000.
            builder.Append(" , REPLACE(SPACE(3 - LEN(ISNULL(CONVERT(VARCHAR(3), v.EncounterSequence), 0))) + ISNULL(CONVERT(VARCHAR(3), EncounterSequence), 0), ' ', '0') ");
            // DeleteUserID is always 0; DeleteCoder, DeleteDate and DeleteTime come from the
            // latest matching operation audit row and its user profile.
            builder.Append(" , v.VisitDate, v.VisitTime, 0, u.UserDescription, convert(varchar(10), aud.OperationTime, 111), convert(varchar(5), aud.OperationTime, 14) ");
            builder.Append(" , ");
            builder.Append(CoreController.CoreControlDetail.User.UserID);
            builder.Append(" , ");
            builder.Append(cCommonMethods.FormatVarchar(CoreController.CoreControlDetail.User.UserName));
            builder.Append(" , convert(varchar(10), getdate(), 111), convert(varchar(5), getdate(), 14)");
            // BatchNumber and AbstractNumber are written as 0; the status columns store the
            // ValidateCode of each status code from LU_LookUps, and IsFileCorrect takes the code
            // for IsCorrect.
            builder.Append(" , s.FileCreateDate, a.BatchYear, lu1.ValidateCode, 0, 0, lu2.ValidateCode, lu3.ValidateCode, lu4.ValidateCode, lu5.ValidateCode ");
            builder.Append(" , isnull(r.DeleteReason, ''), r.UniversalEpisodeIdentifier");
            // Finds, for each record, the latest OperationTime among its operation audits with
            // ModuleType 200000 and Operation 5.
            builder.Append(" from (select  RecordID, MAX(OperationTime) as MaxTime from AUD_OperationAudit with(nolock) where ModuleType = 200000 and Operation = 5 group by RecordID) ag ");
            builder.Append(" inner join [W3_FileCreateListVALREFEN] l on l.RecordID = ag.RecordID  ");
            builder.Append(" inner join VH_Record r with(nolock)on r.RecordID = l.RecordID ");
            builder.Append(" left join VH_Visit v  with(nolock) on r.RecordID = v.RecordID ");
            builder.Append(" left join VH_Demographic d  with(nolock) on r.RecordID = d.RecordID ");
            builder.Append(" left join VH_Status s  with(nolock) on r.RecordID = s.RecordID ");
            // Joins the audit row whose time equals that latest time; if two audit rows for a
            // record share it, both match and the record gets one purge row for each.
            builder.Append(" left join AUD_OperationAudit aud  with(nolock) on r.RecordID = aud.RecordID and aud.OperationTime = ag.MaxTime ");
            builder.Append(" left outer join VALREFEN_ClientInfo a  with(nolock) on r.RecordID = a.RecordID ");
            builder.Append(" left outer join HOSP_LookUp h with(nolock) on h.RecordID = ISNULL(r.HospitalID, 0) ");
            builder.Append(" left outer join INST_LookUp i with(nolock) on i.RecordID = ISNULL(v.InstitutionNumber, 0) ");
            builder.Append(" left outer join CPI_Record c with(nolock) on c.RecordID = ISNULL(r.PatientID, 0) ");
            builder.Append(" left outer join LU_LookUps lu1 with(nolock) on lu1.RecordID = ISNULL(a.BatchPeriod, 0) ");
            builder.Append(" left outer join LU_LookUps lu2 with(nolock) on lu2.RecordID = ISNULL(s.IsComplete, 0) ");
            builder.Append(" left outer join LU_LookUps lu3 with(nolock) on lu3.RecordID = ISNULL(s.IsValid, 0) ");
            builder.Append(" left outer join LU_LookUps lu4 with(nolock) on lu4.RecordID = ISNULL(s.IsFileCreate, 0) ");
            builder.Append(" left outer join LU_LookUps lu5 with(nolock) on lu5.RecordID = ISNULL(s.IsCorrect, 0) ");
            builder.Append(" left outer join USER_Profile u with(nolock) on u.RecordID = aud.UserID ");
            // Restricted to DataRecordType 1, the same rows that CommandPurge deletes.
            builder.Append(" where l.[DataRecordType] = 1");
            builder.Append(" and l.InstitutionNumber = ");
            builder.Append(NumericSetting(eFileLayoutVALREFEN_CIHI.Institution));
            builder.Append(" and l.BatchYear = ");
            builder.Append(NumericSetting(eFileLayoutVALREFEN_CIHI.BatchYear));
            builder.Append(" and l.BatchPeriod = ");
            builder.Append(cCommonMethods.FormatVarchar(FileSettings[(eFileSetting)eFileLayoutVALREFEN_CIHI.BatchPeriod]));

            return (CreateCommand(eCommandType.TextStatement, builder.ToString(), 60));
        }

        /// <summary>
        /// Deletes the rows of the named table whose RecordID is in the batch list for
        /// DataRecordType 1 and this institution, year and period; tableName is written into the
        /// SQL text as given, and every call in this file passes a fixed table name.
        /// </summary>
        private ICommand CommandPurge(string tableName)
        {
            //delete records for this batch and data record type from file create
            //  producing batch files for data entry records only, need to remove records from the disc
            //  link from the Batch Purge record list table

            StringBuilder builder = new StringBuilder();

            builder.Append(" delete d from ");
            builder.Append(tableName);
            builder.Append(" d inner join W3_FileCreateListVALREFEN l on d.RecordID = l.RecordID  ");
            builder.Append(" where l.[DataRecordType] = 1");
            builder.Append(" and l.InstitutionNumber = ");
            builder.Append(NumericSetting(eFileLayoutVALREFEN_CIHI.Institution));
            builder.Append(" and l.BatchYear = ");
            builder.Append(NumericSetting(eFileLayoutVALREFEN_CIHI.BatchYear));
            builder.Append(" and l.BatchPeriod = ");
            builder.Append(cCommonMethods.FormatVarchar(FileSettings[(eFileSetting)eFileLayoutVALREFEN_CIHI.BatchPeriod]));

            // Each call builds its own command, so BatchRecordCommands gets one delete per table,
            // in the order it includes them.
            return (CreateCommand(eCommandType.TextStatement, builder.ToString(), 60));
        }

        #endregion
    }
}
