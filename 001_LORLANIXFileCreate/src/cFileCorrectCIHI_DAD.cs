/*
 * Produces a DAD correction batch file. cFileCorrectCIHI_DAD sets the sequence number, folder and
 * file name, and writes the control header. cFileLayoutCorrectCIHI_DAD supplies the SQL that
 * selects and counts qualifying records, the stored procedure that returns each record's element
 * blocks, and the statements that mark listed records and log history and audit rows. The file
 * object creates one layout and forwards that layout's status and progress events to its own
 * handlers. The layout concatenates the returned element columns into one line per record.
 * UpdateFileSettings saves the sequence number chosen at construction for the institution.
 */
using System;
using System.Data;

using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.FileCreate
{
	/// <summary>
	/// Binds this file to eFileCreateType.DAD_CIHI_Correct; the overrides below are the hooks the
	/// cFile base class calls.
	/// </summary>
	public class cFileCorrectCIHI_DAD : cFile
	{
		#region FILE INTERNAL PROCEDURES

		internal cFileCorrectCIHI_DAD(ICoreController coreController, IModule module, IFileSettings fileSettings)
			: base(eFileCreateType.DAD_CIHI_Correct, coreController, module, fileSettings)
		{
			// The sequence number must be set before the file name is built, because
			// cFileNameCorrectCIHI_DAD appends FileSettings[SequenceNumber] to the name.
			FileSettings[eFileSetting.SequenceNumber] = cGetBatchSequenceNumber.Execute(
				cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]), SequenceKey, 3);

			CanCreateCloseFile = false;

			// Verbatim string: the backslashes are literal Windows path separators below the
			// profile folder.
			FolderName = ProfileFolder + @"\DAD\Correct";
			FileName = cFileNameCorrectCIHI_DAD.Execute(FileSettings[eFileSetting.BatchYear], FileSettings);
			// Stored back in the settings so that CommandFileCreateAudit can record the generated
			// name in AUD_FileCreate.
			FileSettings[eFileSetting.FileName] = FileName;
		}

		#endregion

		#region FILE INITIALIZE PROCEDURES

		/// <summary>
		/// Exactly one layout is created. Its three events are hooked to this file's handlers, so
		/// status and record progress raised inside the layout reach the file.
		/// </summary>
		protected override IFileLayouts InitializeBatchFileLayouts()
		{
			IFileLayouts fileLayouts = new cFileLayouts();
			IFileLayout fileLayout = new cFileLayoutCorrectCIHI_DAD(FileCreateType, CoreController, Module, FileSettings);
			fileLayout.UpdateFileStatus += new UpdateFileStatusHandler(FileLayout_UpdateFileStatus);
			fileLayout.UpdateRecordProgress += new UpdateRecordProgressHandler(FileLayout_UpdateRecordProgress);
			fileLayout.UpdateRecordProgressCount += new UpdateRecordProgressCountHandler(FileLayout_UpdateRecordProgressCount);
			fileLayouts.Include(fileLayout);

			return fileLayouts;
		}

		protected override void PreProcessFileHeader()
		{
			// The header uses the display form of the institution and the current
			// TotalRecordCount, which the header pads to three digits. A batch period such as "3"
			// is passed as "03".
			FileRecords.Include(cControlHeaderCorrectCIHI_DAD.Execute(
				FileSettings[eFileSetting.InstitutionDisplay],
				FileSettings[eFileSetting.BatchYear],
				FileSettings[eFileSetting.BatchPeriod].PadLeft(2, '0'),
				TotalRecordCount.ToString()));
		}

		protected override int GetTotalBatchRecordCount()
		{
			return 0; // done after layout received
		}

		protected override void UpdateFileSettings()
		{
			// The stored setting under SequenceKey is deleted before saving, so the saved value
			// replaces the previous one with the sequence number chosen in the constructor.
			cDeleteInstitutionSetting.Execute(cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]), SequenceKey);
			cSaveInstitutionSetting.Execute(
				cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]), SequenceKey,
				FileSettings[eFileSetting.SequenceNumber]);
		}

		#endregion

		#region FILE PUBLIC PROCEDURES

		public override bool CheckFacilityFile()
		{
			// Verify-only runs skip the facility check and always pass.
			if (IsBatchVerifyOnly == true)
				return true;

			// Looks up the institution setting "DAD_FI_" plus the batch year, for example
			// "DAD_FI_2021". Only a value that parses to 1 passes; any other value returns false.
			if (cCommonMethods.ParseInteger(cSelectInstitutionSetting.Execute(
				cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]), "DAD_FI_" + FileSettings[eFileSetting.BatchYear])) == 1)
				return true;

			return false;
		}

		public override eFileLoad Load()
		{
			eFileLoad result = base.Load();

			// The record list SQL selects at most 999 rows, and the header pads the count to three
			// digits. A total of 999 or more therefore replaces whatever base.Load returned with
			// Count999.
			if (TotalRecordCount >= 999)
				result = eFileLoad.Count999;

			return result;
		}

		#endregion
	}

	/// <summary>
	/// Layout for correction records. The SQL builders below share one filter set: non-profile,
	/// AppType 10000, not deleted, IsCorrect 2092, IsFileCreate 2082, this institution, and
	/// discharge date in range. This keeps the record list, the verify count and the grouper count
	/// working over the same records.
	/// </summary>
	public class cFileLayoutCorrectCIHI_DAD : cFileLayout
	{
		#region FILE INTERNAL PROCEDURES

		internal cFileLayoutCorrectCIHI_DAD(eFileCreateType fileCreateType, ICoreController coreController, IModule module, IFileSettings fileSettings)
			: base(eFileLayoutType.DAD_CIHI_Correct, fileCreateType, coreController, module, fileSettings)
		{
			// FileElements depends on the display institution and the batch year, both read once
			// at construction.
			FileElements = cFileElementsCIHI_DAD.Execute(
				FileSettings[eFileSetting.InstitutionDisplay],
				FileSettings[eFileSetting.BatchYear]);
		}

		#endregion

		#region FILE INITIALIZE PROCEDURES

		protected override void SetFileSummary()
		{
			PreFileSummary = $"DAD (correction): total records in batch: {TotalRecordCount}";
			PostFileSummary = $"DAD (correction): final valid records in batch file: {VerifyRecordCount}";
		}

		#endregion

		#region FILE PROTECTED PROCEDURES

		protected override DataSet GetBatchRecordList()
		{
			// to improve response time being included manually rather than in a stored procedure
			return null;
		}

		protected override string GetBatchRecordListSQL()
		{
			// to improve response time being included manually rather than in a stored procedure
			System.Text.StringBuilder commandText = new System.Text.StringBuilder();

			// "top 999" caps the batch; Load reports Count999 when the total reaches that limit.
			commandText.Append(" select top 999 v.RecordID ");
			// Maps the stored status to a small code. Null is treated as 2063 and so yields 3;
			// 2061 yields 0; 2062 yields 4; any other value yields 3.
			commandText.Append(" ,(case isnull(s.IsValid, 2063) when 2061 then 0 when 2062 then 4 else 3 end) as IsValid");
			// Same pattern as IsValid: null becomes 2178 and yields 3; 2176 and 2179 yield 0; 2177
			// yields 4; any other value yields 3.
			commandText.Append(" ,(case isnull(s.IsCustomValid, 2178) when 2176 then 0 when 2179 then 0 when 2177 then 4 else 3 end) as IsCustomValid");

			// The inner join to CPI_Record on PatientID drops any record whose patient row is
			// missing; c.ChartNumber from that join is also used for the ordering.
			commandText.Append(" from VH_Record r with (nolock) inner join VH_Status s with (nolock) on r.RecordID = s.RecordID inner join VH_Visit v with (nolock) on r.RecordID = v.RecordID inner join CPI_Record c with (nolock) on r.PatientID = c.RecordID ");
			commandText.Append(" where (r.IsProfile is null or r.IsProfile = 0) and r.AppType = 10000 ");
			commandText.Append(" and (r.IsDelete is null or r.IsDelete = 0) ");
			// Only records with IsCorrect 2092 are picked. CommandStatus moves listed records to
			// 2093, after which this filter no longer matches them.
			commandText.Append(" and s.IsCorrect = 2092 ");
			commandText.Append(" and s.IsFileCreate = 2082 ");
			commandText.Append(" and v.InstitutionNumber = " + cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]) + " ");
			// BETWEEN is inclusive, so discharges on DateFrom and on DateTo are both selected.
			commandText.Append(" and v.DischargeDate between " + cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateFrom]) + " and " + cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateTo]) + " ");

			// For care type "A-C19", a record must also have at least one diagnosis whose ICD code
			// starts with "U071" or "U072". The where clause on icd.ValidateCode turns the left
			// joins into a required match, and r.RecordID ties the subquery back to the outer row.
			if (FileSettings[eFileSetting.CareType] == "A-C19")
			{
				commandText.Append(" and exists (select er.RecordID ");
				commandText.Append(" from VH_Record er with (nolock) inner join VH_Status es with (nolock) on er.RecordID = es.RecordID inner join VH_Visit ev with (nolock) on er.RecordID = ev.RecordID ");
				commandText.Append(" left join DAD_Diagnosis dg with (nolock) on dg.RecordID = er.RecordID ");
				commandText.Append(" left join ICD_Diagnosis10 icd with (nolock) on dg.Code = icd.RecordID ");
				commandText.Append(" where (er.IsProfile is null or er.IsProfile = 0) and er.AppType = 10000 ");
				commandText.Append(" and (er.IsDelete is null or er.IsDelete = 0) ");
				commandText.Append(" and es.IsCorrect = 2092 ");
				commandText.Append(" and es.IsFileCreate = 2082 ");
				commandText.Append(" and ev.InstitutionNumber = " + cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]) + " ");
				commandText.Append(" and ev.DischargeDate between " + cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateFrom]) + " and " + cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateTo]) + " ");
				commandText.Append(" and left(icd.ValidateCode, 4) in ('U071', 'U072') ");
				commandText.Append(" and r.RecordID = er.RecordID) ");
			}

			// order by added to improve SQL response time
			commandText.Append(" order by v.VisitDate, c.ChartNumber ");

			return commandText.ToString();
		}

		/// <summary>
		/// Returns an empty string when error files are allowed, so no verify count SQL is
		/// supplied.
		/// </summary>
		protected override string GetBatchVerifyCountSQL()
		{
			// to improve response time being included manually rather than in a stored procedure
			if (FileSettings[eFileSetting.AllowErrorFile] == "1")
				return "";

			System.Text.StringBuilder commandText = new System.Text.StringBuilder();

			// There is no "top 999" here, so this count is not capped the way the record list is.
			commandText.Append(" select count(v.RecordID) ");
			commandText.Append(" from VH_Record r with (nolock) inner join VH_Status s with (nolock) on r.RecordID = s.RecordID inner join VH_Visit v with (nolock) on r.RecordID = v.RecordID inner join CPI_Record c with (nolock) on r.PatientID = c.RecordID ");
			commandText.Append(" where (r.IsProfile is null or r.IsProfile = 0) and r.AppType = 10000 ");
			commandText.Append(" and (r.IsDelete is null or r.IsDelete = 0) ");
			commandText.Append(" and s.IsCorrect = 2092 ");
			commandText.Append(" and s.IsFileCreate = 2082 ");
			commandText.Append(" and v.InstitutionNumber = " + cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]) + " ");
			commandText.Append(" and v.DischargeDate between " + cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateFrom]) + " and " + cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateTo]) + " ");
			// Counts records whose IsValid is not 2061, nulls included. These are exactly the rows
			// the record list maps to 3 or 4 rather than 0.
			commandText.Append(" and (s.IsValid is null or s.IsValid != 2061) ");

			// The same "A-C19" diagnosis condition as in the record list keeps this count aligned
			// with that list.
			if (FileSettings[eFileSetting.CareType] == "A-C19")
			{
				commandText.Append(" and exists (select er.RecordID ");
				commandText.Append(" from VH_Record er with (nolock) inner join VH_Status es with (nolock) on er.RecordID = es.RecordID inner join VH_Visit ev with (nolock) on er.RecordID = ev.RecordID ");
				commandText.Append(" left join DAD_Diagnosis dg with (nolock) on dg.RecordID = er.RecordID ");
				commandText.Append(" left join ICD_Diagnosis10 icd with (nolock) on dg.Code = icd.RecordID ");
				commandText.Append(" where (er.IsProfile is null or er.IsProfile = 0) and er.AppType = 10000 ");
				commandText.Append(" and (er.IsDelete is null or er.IsDelete = 0) ");
				commandText.Append(" and es.IsCorrect = 2092 ");
				commandText.Append(" and es.IsFileCreate = 2082 ");
				commandText.Append(" and ev.InstitutionNumber = " + cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]) + " ");
				commandText.Append(" and ev.DischargeDate between " + cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateFrom]) + " and " + cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateTo]) + " ");
				commandText.Append(" and left(icd.ValidateCode, 4) in ('U071', 'U072') ");
				commandText.Append(" and r.RecordID = er.RecordID) ");
			}

			return commandText.ToString();
		}

		/// <summary>
		/// No grouper SQL is supplied when the profile's CMG_Grouper permission is NONE.
		/// </summary>
		protected override string GetBatchGrouperCountSQL()
		{
			// to improve response time being included manually rather than in a stored procedure
			if (CoreController.CoreControlDetail.Profile.ProfileCDKey.CMG_Grouper == eCDKeyPermission.NONE)
				return "";

			System.Text.StringBuilder commandText = new System.Text.StringBuilder();

			commandText.Append(" select count(g.RecordID) ");
			commandText.Append(" from VH_Record r with (nolock) inner join VH_Status s with (nolock) on r.RecordID = s.RecordID inner join VH_Visit v with (nolock) on r.RecordID = v.RecordID inner join CPI_Record c with (nolock) on r.PatientID = c.RecordID ");
			// This is an inner join, so only records with a DAD_GrouperCMG row are counted.
			// count(g.RecordID) counts joined rows, so it equals the number of records only while
			// each record has a single Occurrence 1 row for the batch year.
			commandText.Append(" inner join DAD_GrouperCMG g with (nolock) on r.RecordID = g.RecordID ");
			// GrouperYear is compared with the batch year parsed to an integer, so "2021" becomes
			// 2021.
			commandText.Append(" where (r.IsProfile is null or r.IsProfile = 0) and r.AppType = 10000 and g.Occurrence = 1 and g.GrouperYear = " + cCommonMethods.ParseInteger(FileSettings[eFileSetting.BatchYear]) + " ");
			commandText.Append(" and (r.IsDelete is null or r.IsDelete = 0) ");
			commandText.Append(" and s.IsCorrect = 2092 ");
			commandText.Append(" and s.IsFileCreate = 2082 ");
			commandText.Append(" and v.InstitutionNumber = " + cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]) + " ");
			commandText.Append(" and v.DischargeDate between " + cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateFrom]) + " and " + cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateTo]) + " ");

			if (FileSettings[eFileSetting.CareType] == "A-C19")
			{
				commandText.Append(" and exists (select er.RecordID ");
				commandText.Append(" from VH_Record er with (nolock) inner join VH_Status es with (nolock) on er.RecordID = es.RecordID inner join VH_Visit ev with (nolock) on er.RecordID = ev.RecordID ");
				commandText.Append(" left join DAD_Diagnosis dg with (nolock) on dg.RecordID = er.RecordID ");
				commandText.Append(" left join ICD_Diagnosis10 icd with (nolock) on dg.Code = icd.RecordID ");
				commandText.Append(" where (er.IsProfile is null or er.IsProfile = 0) and er.AppType = 10000 ");
				commandText.Append(" and (er.IsDelete is null or er.IsDelete = 0) ");
				commandText.Append(" and es.IsCorrect = 2092 ");
				commandText.Append(" and es.IsFileCreate = 2082 ");
				commandText.Append(" and ev.InstitutionNumber = " + cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]) + " ");
				commandText.Append(" and ev.DischargeDate between " + cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateFrom]) + " and " + cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateTo]) + " ");
				commandText.Append(" and left(icd.ValidateCode, 4) in ('U071', 'U072') ");
				commandText.Append(" and r.RecordID = er.RecordID) ");
			}

			return commandText.ToString();
		}

		protected override DataSet GetBatchFileContent()
		{
			// Passed to the procedure as 1 for coders flagged IsLORLANIXCoder, otherwise 0.
			string LORLANIX_Coder = "0";
			if (Module.CoreController.CoreControlDetail.User.IsLORLANIXCoder)
				LORLANIX_Coder = "1";

			// The procedure name is resolved from the base name "FC_DAD_Correct" and the batch
			// year, so the chosen procedure can depend on the year.
			string procedureName = cGetStoredProcedureNameDAD.Execute("FC_DAD_Correct", FileSettings[eFileSetting.BatchYear]);

			ICommand command = CreateCommand(eCommandType.StoredProcedure, procedureName, 60);
			// @province is the first character of the display institution number; for example,
			// "512345" gives "5".
			command.Parameters.Include(new DataAccess.cParameter("@province", ParameterDirection.Input, DbType.String, 1, cCommonMethods.Left(FileSettings[eFileSetting.InstitutionDisplay], 1)));
			command.Parameters.Include(new DataAccess.cParameter("@institution", ParameterDirection.Input, DbType.Int32, 2, FileSettings[eFileSetting.InstitutionSystem]));
			command.Parameters.Include(new DataAccess.cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, FileSettings[eFileSetting.BatchYear]));
			command.Parameters.Include(new DataAccess.cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 2, FileSettings[eFileSetting.BatchPeriod]));
			command.Parameters.Include(new DataAccess.cParameter("@dateFrom", ParameterDirection.Input, DbType.String, 10, FileSettings[eFileSetting.DateFrom]));
			command.Parameters.Include(new DataAccess.cParameter("@dateTo", ParameterDirection.Input, DbType.String, 10, FileSettings[eFileSetting.DateTo]));
			command.Parameters.Include(new DataAccess.cParameter("@careType", ParameterDirection.Input, DbType.String, 10, FileSettings[eFileSetting.CareType]));
			command.Parameters.Include(new DataAccess.cParameter("@LORLANIXCoder", ParameterDirection.Input, DbType.Int32, 0, LORLANIX_Coder));
			// The returned DataSet must carry every element column that CheckBatchRecordLine reads
			// by name.
			return DataAccess.cDataAccess.GetInstance().RetrieveStatement(command);
		}

		/// <summary>
		/// Left empty because the control header is written once at file level by
		/// cFileCorrectCIHI_DAD.PreProcessFileHeader.
		/// </summary>
		protected override void PreProcessFileHeader(cFileRecords fileRecords, int recordCount)
		{
		}

		protected override void CheckBatchRecordLine(long recordID, DataRow content, cFileRecords fileRecords)
		{
			// When the batch is verify-only, no line is written for the record.
			if (cCommonMethods.ParseBoolean(FileSettings[eFileSetting.BatchVerifyOnly]) == true)
				return;

			System.Text.StringBuilder fileLine = new System.Text.StringBuilder();

			// The column order is the output layout: moving or dropping one column shifts every
			// later field. A column missing from the row makes the DataRow indexer throw
			// ArgumentException.
			fileLine.Append(content["ControlElements"].ToString());

			// From batch year 2022 on, two extra blocks follow the control elements. Year 2021
			// writes ControlElements then DemographicElements. Year 2022 writes ControlElements,
			// Fiscal2022Elements, ControlElements2, then DemographicElements.
			if (cCommonMethods.ParseInteger(FileSettings[eFileSetting.BatchYear]) >= 2022)
			{
				fileLine.Append(content["Fiscal2022Elements"].ToString());
				fileLine.Append(content["ControlElements2"].ToString());
			}

			fileLine.Append(content["DemographicElements"].ToString());
			fileLine.Append(content["AdmissionElements"].ToString());
			fileLine.Append(content["DischargeElements"].ToString());
			fileLine.Append(content["PatServiceElements"].ToString());
			fileLine.Append(content["ProviderElements"].ToString());
			fileLine.Append(content["DiagnosisElements"].ToString());
			fileLine.Append(content["CancerStageElements"].ToString());
			fileLine.Append(content["InterventionElements"].ToString());
			fileLine.Append(content["SCUElements"].ToString());
			fileLine.Append(content["BOPElements"].ToString());
			fileLine.Append(content["MentalElements"].ToString());
			fileLine.Append(content["BloodElements"].ToString());
			fileLine.Append(content["ReproductiveElements"].ToString());
			fileLine.Append(content["GrouperElements"].ToString());
			fileLine.Append(content["ProjectElements"].ToString());
			fileLine.Append(content["Fiscal2018Elements"].ToString());
			fileLine.Append(content["CJRRIntervElements"].ToString());
			fileLine.Append(content["CJRR1Elements"].ToString());
			fileLine.Append(content["CJRR2Elements"].ToString());
			fileLine.Append(content["CJRR3Elements"].ToString());
			fileLine.Append(content["CJRR4Elements"].ToString());
			fileLine.Append(content["Mental2Elements"].ToString());
			fileLine.Append(content["Blood2Elements"].ToString());

			// Each record becomes exactly one line in fileRecords.
			fileRecords.Include(fileLine.ToString());
		}

		/// <summary>
		/// Builds three commands in this order: status update, history insert, audit insert. The
		/// first one can be null.
		/// </summary>
		protected override ICommands BatchRecordCommands()
		{
			DataAccess.cCommands commands = new DataAccess.cCommands();
			commands.Include(CommandStatus());
			commands.Include(CommandFileCreateHistory());
			commands.Include(CommandFileCreateAudit());
			return commands;
		}

		private ICommand CommandStatus()
		{
			// Institutions whose display number starts with "6" get no status update, so their
			// records keep IsCorrect 2092.
			if (cCommonMethods.Left(FileSettings[eFileSetting.InstitutionDisplay], 1) == "6")
				return null;

			System.Text.StringBuilder commandText = new System.Text.StringBuilder();
			// Style 111 writes the date as yyyy/mm/dd text.
			commandText.Append(" update s set s.IsCorrect = 2093, s.FileCreateDate = convert(varchar(10), GETDATE(), 111) ");
			// Only records listed in W3_FileCreateRecordList for this institution, batch year and
			// period are updated; the same list drives the history insert.
			commandText.Append(" from [VH_Status] s inner join W3_FileCreateRecordList l on s.RecordID = l.RecordID ");
			commandText.Append(" where l.InstitutionNumber = " + cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]) + " ");
			commandText.Append(" and l.BatchYear = " + cCommonMethods.ParseInteger(FileSettings[eFileSetting.BatchYear]) + " ");
			commandText.Append(" and l.BatchPeriod = " + cCommonMethods.FormatVarchar(FileSettings[eFileSetting.BatchPeriod]) + " ");
			return CreateCommand(eCommandType.TextStatement, commandText.ToString(), 60);
		}

		private ICommand CommandFileCreateHistory()
		{
			System.Text.StringBuilder commandText = new System.Text.StringBuilder();
			commandText.Append(" insert into [VH_FileCreateHistory] ([RecordID],[Type],[ProcessDate],[ProcessTime],[UserID]) ");
			// Inserts one history row per listed record with Type 133. Style 14 is hh:mi:ss:mmm,
			// and varchar(5) keeps only hh:mi.
			commandText.Append(" select [RecordID], 133, convert(varchar(10), GETDATE(), 111), convert(varchar(5), GETDATE(), 14), ");
			// The user ID is written directly into the statement text as a literal.
			commandText.Append(CoreController.CoreControlDetail.User.UserID);
			commandText.Append(" from W3_FileCreateRecordList where InstitutionNumber = " + cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]) + " ");
			commandText.Append(" and BatchYear = " + cCommonMethods.ParseInteger(FileSettings[eFileSetting.BatchYear]) + " ");
			commandText.Append(" and BatchPeriod = " + cCommonMethods.FormatVarchar(FileSettings[eFileSetting.BatchPeriod]) + " ");
			return CreateCommand(eCommandType.TextStatement, commandText.ToString(), 60);
		}

		private ICommand CommandFileCreateAudit()
		{
			System.Text.StringBuilder commandText = new System.Text.StringBuilder();
			// Writes one audit row per file, not one per record.
			commandText.Append("insert into	AUD_FileCreate ([AuditID],[AppType],[FileType],[CareType],[IsReSet],[InstSystem],[InstNumber],[BatchYear],[BatchPeriod],[DateFrom],[DateTo],[FileName],[CreateDate],[CoderNumber]) values('");
			// A new GUID on each call gives the row its AuditID.
			commandText.Append(Guid.NewGuid());
			commandText.Append("',");
			commandText.Append(10000);
			commandText.Append(",");
			// FileType 133 matches the Type value used in the history rows.
			commandText.Append(133);
			// CareType is stored as an empty string and IsReSet as 0 for this file type.
			commandText.Append(",'',0,");
			commandText.Append(cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]));
			commandText.Append(",");
			commandText.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.InstitutionDisplay]));
			commandText.Append(",");
			commandText.Append(cCommonMethods.ParseInteger(FileSettings[eFileSetting.BatchYear]));
			commandText.Append(",");
			commandText.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.BatchPeriod]));
			commandText.Append(",");
			commandText.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateFrom]));
			commandText.Append(",");
			commandText.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateTo]));
			commandText.Append(",");
			// Left cuts the already formatted value to 250 characters.
			commandText.Append(cCommonMethods.Left(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.FileName]), 250));
			commandText.Append(", getdate(), ");
			commandText.Append(CoreController.CoreControlDetail.User.UserID);
			commandText.Append(")");
			return CreateCommand(eCommandType.TextStatement, commandText.ToString(), 60);
		}

		#endregion
	}
}
