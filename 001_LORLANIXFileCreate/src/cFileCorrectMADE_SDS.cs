/*
 * Produces the MADE SDS "correct" batch file. cFileCorrectMADE_SDS sets the file's sequence
 * number, folder and name, registers a single cFileLayoutCorrectMADE_SDS and writes one control
 * header line. The layout selects records flagged for correction within one institution and
 * discharge-date range, optionally narrowed to the D-C19 care type. It fetches each record's
 * prebuilt element blocks from a stored procedure and joins them into one line per record. After
 * creation, three commands run against the file-create work list: they mark the records as sent,
 * write history rows and add one audit row.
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
    /// Batch file wrapper; the surrounding file framework drives it through the overridden hooks
    /// below, and its create-file validations all pass unconditionally.
    /// </summary>
    public class cFileCorrectMADE_SDS : cFile
    {
		/// <summary>
		/// SequenceNumber must be stored before FileName is built, because cFileNameCorrectMADE_SDS
		/// appends FileSettings[SequenceNumber] to the name.
		/// </summary>
		internal cFileCorrectMADE_SDS(ICoreController coreController, IModule module, IFileSettings fileSettings) : base(eFileCreateType.MADE_SDS_Correct, coreController, module, fileSettings)
		{
			//---------------------------
			//	This is a BATCH file
			//---------------------------

			//---------------------------
			//	BATCH File settings
			//---------------------------

			//get newest batch sequence number, which will also create the initial record if it does not exist
            FileSettings[eFileSetting.SequenceNumber] = cGetBatchSequenceNumber.Execute(cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]), SequenceKey, 3);

			//---------------------------
			//	MADE_SDS File settings
			//---------------------------

			CanCreateCloseFile = false;										//Do not allow user to create or close this file
			
			// The default output folder is ProfileFolder plus SDS\Correct, joined with backslash
			// separators.
			FolderName = ProfileFolder + "\\SDS\\Correct";					//Set the default folder path for this batch file
			
			// file name is MBHA + fiscal year + same data version + province 2 char + CA + batch #
            FileName = cFileNameCorrectMADE_SDS.Execute(FileSettings[eFileSetting.BatchYear], FileSettings);
		}

		/// <summary>
		/// Builds the collection with exactly one layout, so every record line in the file comes
		/// from cFileLayoutCorrectMADE_SDS.
		/// </summary>
		protected override IFileLayouts InitializeBatchFileLayouts()
		{
			IFileLayouts fileLayouts = new cFileLayouts();

			IFileLayout fileLayout = new cFileLayoutCorrectMADE_SDS(FileCreateType, CoreController, Module, FileSettings);
			// The layout's status and progress events are wired to this file's handlers before the
			// layout is added, so progress reported during content building reaches the file.
			fileLayout.UpdateFileStatus += new UpdateFileStatusHandler(FileLayout_UpdateFileStatus);
			fileLayout.UpdateRecordProgress += new UpdateRecordProgressHandler(FileLayout_UpdateRecordProgress);
			fileLayout.UpdateRecordProgressCount += new UpdateRecordProgressCountHandler(FileLayout_UpdateRecordProgressCount);
			fileLayouts.Include(fileLayout);

			return fileLayouts;
		}

		/// <summary>
		/// Adds the single control header line. The count is padded to three digits, so a
		/// TotalRecordCount of 7 becomes "007"; PadLeft never truncates, so a count of 1234 would
		/// stay four characters. For a batch year below 2015 the header builder returns "", and
		/// that empty string is still included.
		/// </summary>
		protected override void PreProcessFileHeader()
		{
			FileRecords.Include(cControlHeaderCorrectMADE_SDS.Execute(
				FileSettings[eFileSetting.InstitutionDisplay],				//Province
				FileSettings[eFileSetting.BatchYear],					//Fiscal year
                FileSettings[eFileSetting.BatchPeriod].PadLeft(2, '0'),	//Quarter
				TotalRecordCount.ToString()));							//Total record count
		}

		/// <summary>
		/// Returning 0 means no extra header records are counted toward the batch total.
		/// </summary>
		protected override int GetTotalBatchRecordCount()
		{
			//no header line added to file
			return 0;
		}

		/// <summary>
		/// Nothing in FileSettings is changed after the file is created.
		/// </summary>
		protected override void UpdateFileSettings()
		{
		}

		//---------------------------
		//	Create File Validations
		//---------------------------
		public override bool CheckReverifyOption()
		{
			// Each create-file check on this class (reverify option, batch year, facility file,
			// earlier date range) reports success, so none of them can block creation.
			return true;
		}

		public override bool CheckBatchYear()
		{
			return true;
		}

		public override bool CheckFacilityFile()
		{
			return true;
		}

		public override bool CheckEarlierDateRange()
		{
			return true;
		}

		/// <summary>
		/// Reports that the folder exists without looking at the file system; CreateFolder below
		/// likewise returns true without creating anything.
		/// </summary>
		public override bool CheckFolderExists(string folder)
		{
			return true;
		}

		public override bool CreateFolder(string folder)
		{
			return true;
		}
	}


	//*************************
	//	FILE LAYOUT 
	//*************************
    public class cFileLayoutCorrectMADE_SDS : cFileLayout
    {
		#region "Constructor"		
		//---------------------------
		//	cFileLayoutCorrectMADE_SDS.Constructor	//	This file does not contain control headers
		//---------------------------
		internal cFileLayoutCorrectMADE_SDS(eFileCreateType fileCreateType, ICoreController coreController, IModule module, IFileSettings fileSettings) : base(eFileLayoutType.MADE_SDS_Correct, fileCreateType, coreController, module, fileSettings)
		{
			// Element definitions are chosen by the batch year.
			FileElements = cFileElementsMADE_SDS.Execute(FileSettings[eFileSetting.BatchYear]);
		}
		#endregion

		//---------------------------
		//	cFileLayoutCorrectMADE_SDS.SetFileSummary
		//	This function defines the File Summary display lines
		//---------------------------
		protected override void SetFileSummary()
        {
            // Both summary texts are empty, so no summary lines are shown around this file.
            PreFileSummary = "";
            PostFileSummary = "";
		}

		//---------------------------
		//	cFileLayoutCorrectMADE_SDS.GetBatchRecordList
		//---------------------------
		protected override DataSet GetBatchRecordList()
		{
			// No prebuilt DataSet is supplied for the record list.
			return null;
		}

		//---------------------------
		//	cFileLayoutCorrectMADE_SDS.GetBatchRecordListSQL
		//---------------------------
		protected override string GetBatchRecordListSQL()
		{
			StringBuilder sqlStatement = new StringBuilder();

			// IsValid grouper result 16061 valid = 0, 16062 incomplete = 4, otherwise (not done yet treated as 16063) = 3 errors
			// IsCustomValid 16064 or 16067 = 0, 16065 incomplete = 4, otherwise (not done yet treated as 16066) = 3
			sqlStatement.Append(" select top 999 v.RecordID ");
			sqlStatement.Append(" ,(case isnull(s.IsValid, 16063) when 16061 then 0 when 16062 then 4 else 3 end) as IsValid");
			sqlStatement.Append(" ,(case isnull(s.IsCustomValid, 16066) when 16064 then 0 when 16067 then 0 when 16065 then 4 else 3 end) as IsCustomValid");
			
			// The inner join to CPI_Record on PatientID drops any record without a matching
			// patient row. That join also supplies ChartNumber for the ordering.
			sqlStatement.Append(" from VH_Record r with (nolock) inner join VH_Status s with (nolock) on r.RecordID = s.RecordID inner join VH_Visit v with (nolock) on r.RecordID = v.RecordID inner join CPI_Record c with (nolock) on r.PatientID = c.RecordID ");
			
			sqlStatement.Append(" where (r.IsProfile is null or r.IsProfile = 0) and r.AppType = 20000 ");	//IsProfile 1 is a profile record (unsaved record)
			sqlStatement.Append(" and (r.IsDelete is null or r.IsDelete = 0) ");							// 0 or NULL is not delete, 1 is Delete, 3 is DAD Abstract Support
			// Only records whose IsCorrect is 16092 qualify; CommandStatus later sets 16093, so a
			// record sent once is not picked up by the next correct file.
			sqlStatement.Append(" and s.IsCorrect = 16092 ");
			sqlStatement.Append(" and s.IsFileCreate = 16082 ");
			// Institution is appended as a parsed number. BETWEEN includes both DateFrom and
			// DateTo.
			sqlStatement.Append(" and v.InstitutionNumber = "); sqlStatement.Append(cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]));
			sqlStatement.Append(" and v.DischargeDate between ");
			sqlStatement.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateFrom]));
			sqlStatement.Append(" and ");
			sqlStatement.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateTo]));

			//add the C19 layout filter
			if(FileSettings[eFileSetting.CareType] == "D-C19")
			{
				// The correlated EXISTS repeats the outer filters and also requires at least one
				// diagnosis whose ValidateCode begins with U071 or U072. A record with several
				// diagnoses still appears once, because EXISTS does not multiply rows.
				sqlStatement.Append(" and exists (select er.RecordID ");
				sqlStatement.Append(" from VH_Record er with (nolock) inner join VH_Status es with (nolock) on er.RecordID = es.RecordID inner join VH_Visit ev with (nolock) on er.RecordID = ev.RecordID ");
				sqlStatement.Append(" left join SDS_Diagnosis dg with (nolock) on dg.RecordID = er.RecordID ");
				sqlStatement.Append(" left join ICD_Diagnosis10 icd with (nolock) on dg.Code = icd.RecordID ");
				sqlStatement.Append(" where (er.IsProfile is null or er.IsProfile = 0) and er.AppType = 20000 ");
				sqlStatement.Append(" and (er.IsDelete is null or er.IsDelete = 0) ");
				sqlStatement.Append(" and es.IsCorrect = 16092 ");
				sqlStatement.Append(" and es.IsFileCreate = 16082 ");
			    sqlStatement.Append(" and ev.InstitutionNumber = "); sqlStatement.Append(cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]));
			    sqlStatement.Append(" and ev.DischargeDate between ");
			    sqlStatement.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateFrom]));
			    sqlStatement.Append(" and ");
			    sqlStatement.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateTo]));
				// The condition on icd.ValidateCode discards the rows the left joins pad with
				// nulls, so a record with no diagnosis fails this test.
				sqlStatement.Append(" and left(icd.ValidateCode, 4) in ('U071', 'U072') ");
				sqlStatement.Append(" and r.RecordID = er.RecordID) ");		
			}

			// The ordering decides which rows "top 999" keeps: earliest VisitDate first, and ties
			// broken by ChartNumber.
			sqlStatement.Append(" order by v.VisitDate, c.ChartNumber ");

			return sqlStatement.ToString();
		}

#region BATCH FILE VERIFY
		//---------------------------
		//	Verify count SQL
		//---------------------------
		protected override string GetBatchVerifyCountSQL()
		{
			//if reverify option, return this string as an empty string
			if(FileSettings[eFileSetting.AllowErrorFile] == "1")
			{
				// When AllowErrorFile is "1", no verify-count query is produced.
				return "";
			}

			StringBuilder sqlStatement = new StringBuilder();

			// This counts the same candidate set as the record list, but without top 999, so it
			// covers every matching record and not just the first 999.
			sqlStatement.Append(" select count(v.RecordID) ");
			
			sqlStatement.Append(" from VH_Record r with (nolock) inner join VH_Status s with (nolock) on r.RecordID = s.RecordID inner join VH_Visit v with (nolock) on r.RecordID = v.RecordID inner join CPI_Record c with (nolock) on r.PatientID = c.RecordID ");
			
			
			sqlStatement.Append(" where (r.IsProfile is null or r.IsProfile = 0) and r.AppType = 20000 ");
			sqlStatement.Append(" and (r.IsDelete is null or r.IsDelete = 0) ");
			sqlStatement.Append(" and s.IsCorrect = 16092 ");
			sqlStatement.Append(" and s.IsFileCreate = 16082 ");
			sqlStatement.Append(" and v.InstitutionNumber = "); sqlStatement.Append(cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]));
			sqlStatement.Append(" and v.DischargeDate between ");
			sqlStatement.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateFrom]));
			sqlStatement.Append(" and ");
			sqlStatement.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateTo]));
			
			// A record whose grouper status is NULL counts as unverified, so it adds to this count
			// just like an invalid one.
			sqlStatement.Append(" and (s.IsValid is null or s.IsValid != 16061) ");		//not verified or not valid

		    // The same D-C19 restriction applies here, so the count describes the same population
		    // as the record list.
		    if(FileSettings[eFileSetting.CareType] == "D-C19")
		    {
		        sqlStatement.Append(" and exists (select er.RecordID ");
		        sqlStatement.Append(" from VH_Record er with (nolock) inner join VH_Status es with (nolock) on er.RecordID = es.RecordID inner join VH_Visit ev with (nolock) on er.RecordID = ev.RecordID ");
		        sqlStatement.Append(" left join SDS_Diagnosis dg with (nolock) on dg.RecordID = er.RecordID ");
		        sqlStatement.Append(" left join ICD_Diagnosis10 icd with (nolock) on dg.Code = icd.RecordID ");
		        sqlStatement.Append(" where (er.IsProfile is null or er.IsProfile = 0) and er.AppType = 20000 ");
		        sqlStatement.Append(" and (er.IsDelete is null or er.IsDelete = 0) ");
		        sqlStatement.Append(" and es.IsCorrect = 16092 ");
		        sqlStatement.Append(" and es.IsFileCreate = 16082 ");
			    sqlStatement.Append(" and ev.InstitutionNumber = "); sqlStatement.Append(cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]));
			    sqlStatement.Append(" and ev.DischargeDate between ");
			    sqlStatement.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateFrom]));
			    sqlStatement.Append(" and ");
			    sqlStatement.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateTo]));
		        sqlStatement.Append(" and left(icd.ValidateCode, 4) in ('U071', 'U072') ");
		        sqlStatement.Append(" and r.RecordID = er.RecordID) ");		
		    }
			
			return sqlStatement.ToString();
		}

		//---------------------------
		//	Verify grouper count SQL
		//---------------------------
		protected override string GetBatchGrouperCountSQL()
		{
			// No grouper count query is produced for this file.
			return "";
		}

#endregion
#region BATCH FILE CONTENT
		//---------------------------
		//	Get details
		//---------------------------

        protected override DataSet GetBatchFileContent()
        {
            // The coder flag is carried as "0" or "1" and is passed below as an Int32 parameter.
            String strLORLANIXCoder = "0";
            if (Module.CoreController.CoreControlDetail.User.IsLORLANIXCoder)
            {
                strLORLANIXCoder = "1";
            }

            // The stored procedure name is derived from the base name FC_MADE_SDS_Correct and the
            // batch year.
            string spName = cGetStoredProcedureNameDAD.Execute("FC_MADE_SDS_Correct", FileSettings[eFileSetting.BatchYear]);
            ICommand command = base.CreateCommand(eCommandType.StoredProcedure, spName, 60);
            // Only the first character of InstitutionDisplay is sent as @province.
            command.Parameters.Include(new cParameter("@province", ParameterDirection.Input, DbType.String, 1, cCommonMethods.Left(FileSettings[eFileSetting.InstitutionDisplay], 1)));
            command.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 2, FileSettings[eFileSetting.InstitutionSystem]));
            command.Parameters.Include(new cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, FileSettings[eFileSetting.BatchYear]));
            command.Parameters.Include(new cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 2, FileSettings[eFileSetting.BatchPeriod]));
            command.Parameters.Include(new cParameter("@dateFrom", ParameterDirection.Input, DbType.String, 10, FileSettings[eFileSetting.DateFrom]));
            command.Parameters.Include(new cParameter("@dateTo", ParameterDirection.Input, DbType.String, 10, FileSettings[eFileSetting.DateTo]));
            command.Parameters.Include(new cParameter("@careType", ParameterDirection.Input, DbType.String, 10, FileSettings[eFileSetting.CareType]));
            command.Parameters.Include(new cParameter("@LORLANIXCoder", ParameterDirection.Input, DbType.Int32, 0, strLORLANIXCoder));
            
            // CheckBatchRecordLine reads eighteen named columns from each row, so the procedure's
            // result must contain all of them. Indexing a DataRow by a missing column name throws
            // ArgumentException.
            return cDataAccess.GetInstance().RetrieveStatement(command);
        }

		//---------------------------
		//	cFileLayoutCorrectMADE_SDS.BatchFileHeader
		//---------------------------
		protected override void PreProcessFileHeader(cFileRecords fileRecords, int recordCount)
		{
			//no applicable file header
		}

		//---------------------------
		//	cFileLayoutCorrectMADE_SDS.BatchRecordLine
		//---------------------------
		protected override void CheckBatchRecordLine(long recordID, DataRow content, cFileRecords fileRecords)
		{
			// In verify-only mode the record is checked but no line is written.
			if(cCommonMethods.ParseBoolean(FileSettings[eFileSetting.BatchVerifyOnly]))
			{
				return;
			}			

			StringBuilder sb = new StringBuilder();			
			// The blocks are appended in this fixed order, and that order fixes each block's
			// position within the line. A DBNull block converts to "", which shortens the line and
			// shifts every later block.
			sb.Append(content["ControlElements"].ToString());					//Control Header
			sb.Append(content["DemographicElements"].ToString());				//Demographic Information Data Elements
			sb.Append(content["AbstractIdentificationElements"].ToString());	//Data Abstraction Identification Elements
			sb.Append(content["NonResidentInfoElements"].ToString());			//Non-Resident Information
			sb.Append(content["DeathInfoElements"].ToString());					//Death Information
			sb.Append(content["ObstetricalInformationElements"].ToString());	//Obstetrical Information Data Elements
			sb.Append(content["NewbornStillbornInformationElements"].ToString());	//Newborn/Stillborn Information Data Elements
			sb.Append(content["AlternateLevelCareElements"].ToString());		//Alternate Level of Care Data Elements
			sb.Append(content["MentalHealthElements"].ToString());				//Mental Health Data Elements
			sb.Append(content["SupplementalDataElements"].ToString());			//Supplemental Data Elements
			sb.Append(content["DesignationNonALCDelayElements"].ToString());	//Designation of Non-ALC Data Delay
			sb.Append(content["FacilityTransfersElements"].ToString());			//Facility Transfers
			sb.Append(content["EmergencyRoomElements"].ToString());				//Emergency Room Transfers
			sb.Append(content["NewField2008_2009Elements"].ToString());			//Health Status/Other Status (New for 2008/2009 Project)
			sb.Append(content["NewField2011_2012Elements"].ToString());			//SDS add fields from the 2011/2012 project
			sb.Append(content["NewField2013_2014Elements"].ToString());			//SDS add fields from the 2013/2014 project
			sb.Append(content["NewField2014_2015Elements"].ToString());			//SDS add fields from the 2014/2015 project
			sb.Append(content["AlternateLevelCareElements2"].ToString());
			
			// Each record contributes exactly one line, with no separator between blocks.
			fileRecords.Include(sb.ToString());			
		}
#endregion
#region BATCH FILE COMMAND(s)						
		//---------------------------
		//	BatchRecordCommands	
		//---------------------------
		protected override ICommands BatchRecordCommands()
		{
			// The commands are returned in this order: status update, then history, then audit.
			ICommands commands = new cCommands();

            // The status update and the history insert both select records from
            // W3_FileCreateRecordList by institution, batch year and batch period.
            commands.Include(CommandStatus());
			commands.Include(CommandFileCreateHistory());
            commands.Include(CommandFileCreateAudit());

			return commands;
		}

		//---------------------------
		//	CommandStatus
		//---------------------------
		private ICommand CommandStatus()
		{
			StringBuilder sqlStatement = new StringBuilder();

			// Setting IsCorrect to 16093 moves the record out of the 16092 set that the list query
			// selects. Style 111 yields yyyy/mm/dd, which replaces any earlier FileCreateDate.
			sqlStatement.Append(" update s set s.IsCorrect = 16093, s.FileCreateDate = convert(varchar(10), GETDATE(), 111) ");		//replace file create date		
			sqlStatement.Append(" from [VH_Status] s inner join W3_FileCreateRecordList l on s.RecordID = l.RecordID ");
			sqlStatement.Append(" where l.InstitutionNumber = "); sqlStatement.Append(cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]));
			sqlStatement.Append(" and l.BatchYear = "); sqlStatement.Append(cCommonMethods.ParseInteger(FileSettings[eFileSetting.BatchYear]));
			// BatchPeriod is compared as a varchar, while BatchYear is compared as a parsed
			// integer.
			sqlStatement.Append(" and l.BatchPeriod = "); sqlStatement.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.BatchPeriod]));

			return CreateCommand(eCommandType.TextStatement, sqlStatement.ToString(), 60);
		}
			
		//---------------------------
		//	CommandFileCreateHistory
		//---------------------------
		private ICommand CommandFileCreateHistory()
		{
			StringBuilder sqlStatement = new StringBuilder();

			sqlStatement.Append(" insert into [VH_FileCreateHistory] ([RecordID],[Type],[ProcessDate],[ProcessTime],[UserID]) ");
			sqlStatement.Append(" select [RecordID], ");
			// The history Type column gets the integer value of eFileCreateType.MADE_SDS_Correct.
			sqlStatement.Append((int) eFileCreateType.MADE_SDS_Correct);
			// Style 14 gives hh:mi:ss:mmm and varchar(5) keeps only hh:mi, so 14:03:27:123 is
			// stored as "14:03".
			sqlStatement.Append(", convert(varchar(10), GETDATE(), 111), convert(varchar(5), GETDATE(), 14), ");
			// The current user's ID is inserted as a literal into the selected rows.
			sqlStatement.Append(CoreController.CoreControlDetail.User.UserID);
			sqlStatement.Append(" from W3_FileCreateRecordList where InstitutionNumber = ");
			sqlStatement.Append(cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]));					
			sqlStatement.Append(" and BatchYear = "); sqlStatement.Append(cCommonMethods.ParseInteger(FileSettings[eFileSetting.BatchYear]));
			sqlStatement.Append(" and BatchPeriod = "); sqlStatement.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.BatchPeriod]));
			
			return CreateCommand(eCommandType.TextStatement, sqlStatement.ToString(), 60);
		}
		
		//---------------------------
		//	CommandFileCreateAudit
		//---------------------------
		private ICommand CommandFileCreateAudit()
		{
			StringBuilder sqlStatement = new StringBuilder();

			// Writes one audit row per batch, not one row per record.
			sqlStatement.Append("insert into	");
			sqlStatement.Append("AUD_FileCreate (");
			sqlStatement.Append("[AuditID],");									// Guid, keep as string
			sqlStatement.Append("[AppType],");									// Int
			sqlStatement.Append("[FileType],");									// Int
			sqlStatement.Append("[CareType],");									// Int
			sqlStatement.Append("[IsReSet],");									// tinyint, 0 is First Time, 1 is ReSets
			sqlStatement.Append("[InstSystem],");								// Int, Institution System
			sqlStatement.Append("[InstNumber],");								// Varchar, Institution Number
			sqlStatement.Append("[BatchYear],");								// Int, Batch Year
			sqlStatement.Append("[BatchPeriod],");								// Varchar, Batch Period
			sqlStatement.Append("[DateFrom],");									// Varchar, Date Range From
			sqlStatement.Append("[DateTo],");									// Varchar, Date Range To
			sqlStatement.Append("[FileName],");									// Varchar, File Name
			sqlStatement.Append("[CreateDate],");								// Datetime
			sqlStatement.Append("[CoderNumber]"); 
			sqlStatement.Append(") values(");
			sqlStatement.Append("'");
			// A new GUID per run, written as a quoted string, keeps each AuditID distinct.
			sqlStatement.Append(System.Guid.NewGuid());
			sqlStatement.Append("',");
			// AppType 20000 matches the AppType filter used in the record queries.
			sqlStatement.Append(20000);
			sqlStatement.Append(",");
			sqlStatement.Append((int) eFileCreateType.MADE_SDS_Correct);
			// CareType is written as an empty string and IsReSet as 0, whatever CareType was
			// selected in the settings.
			sqlStatement.Append(",'',0,");
			sqlStatement.Append(cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]));
			sqlStatement.Append(",");
			// The institution system goes into InstSystem and the institution code goes into
			// InstNumber.
			sqlStatement.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.InstitutionDisplay]));
			sqlStatement.Append(",");
			sqlStatement.Append(cCommonMethods.ParseInteger(FileSettings[eFileSetting.BatchYear]));
			sqlStatement.Append(",");
			sqlStatement.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.BatchPeriod]));
			sqlStatement.Append(",");
			sqlStatement.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateFrom]));
			sqlStatement.Append(",");
			sqlStatement.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateTo]));
			sqlStatement.Append(",");
			sqlStatement.Append("'',");  // File name
			sqlStatement.Append("getdate(), ");
			// The user ID fills the last column in the list, CoderNumber.
			sqlStatement.Append(CoreController.CoreControlDetail.User.UserID);
			sqlStatement.Append(")");

			return CreateCommand(eCommandType.TextStatement, sqlStatement.ToString(), 60);
		}
#endregion //BATCH FILE COMMAND(s)
	}
}
