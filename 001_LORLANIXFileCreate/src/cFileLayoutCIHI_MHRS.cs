/*
 * Builds one MHRS batch file for a single institution, batch year, batch period and visit-date
 * range, all read from FileSettings. Candidate records are chosen by SQL on the VH_* tables using
 * their file-create and correction flags. Content generation runs eight batch-year-specific stored
 * procedures in a fixed order, then fetches the prepared rows through FC_MHRS_GetFileRecords. Each
 * row becomes one output line after a control header. The post-batch commands update statuses,
 * write history and audit rows, and purge records. Every one of those commands is keyed on the
 * W3_FileCreateListMHRS rows for the same institution, year and period.
 */
using System;
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.FileCreate
{
	public class cFileLayoutCIHI_MHRS : cFileLayout
	{
		/// <summary>
		/// Passes MHRS_CIHI_File as the layout type to the base constructor, then resets this
		/// layout's counters. The base constructor has already run when this body starts, so
		/// this.Module and this.Modules are read only after base initialisation.
		/// </summary>
		internal cFileLayoutCIHI_MHRS(eFileCreateType fileCreateType, ICoreController coreController, IModule module, IFileSettings fileSettings) :
			base(eFileLayoutType.MHRS_CIHI_File, fileCreateType, coreController, module, fileSettings)
		{
			// Registers the companion modules once per instance. Calling it again on the same
			// instance would add the same five keys a second time.
			BuildModulesList();
			FileElements = null;
			CurrentRecord = 0;
			BatchCount = 0;
			BatchNumber = 0;
			AbstractNumber = 0;
		}

		/// <summary>
		/// Counts the lines appended by CheckBatchRecordLine on this instance. Verify-only runs and
		/// null rows leave it unchanged.
		/// </summary>
		private int CurrentRecord { get; set; }

		private int BatchNumber { get; set; }

		private int BatchCount { get; set; }

		private int AbstractNumber { get; set; }

		/// <summary>
		/// Maps the five MHRS module IDs to module objects. The module given to the constructor is
		/// stored under CurrentMHRSA, and the other four are obtained through CreatedModule.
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
		/// Both texts embed the base counts as they stand when this runs. If it runs before the
		/// counts are filled, the numbers shown are whatever those properties hold at that moment.
		/// </summary>
		protected override void SetFileSummary()
		{
			this.PreFileSummary = "MHRS: total records in batch: " + TotalRecordCount;
			this.PostFileSummary = "MHRS: final valid records in batch file: " + VerifyRecordCount;
		}

		protected override DataSet GetBatchRecordList()
		{
			return null;
		}

		/// <summary>
		/// Returns the candidate-record query as text, with setting values spliced in rather than
		/// passed as parameters. Each row carries RecordID, AppID and two derived status codes.
		/// </summary>
		protected override string GetBatchRecordListSQL()
		{
			var query = new System.Text.StringBuilder();

			query.Append(" select v.RecordID ");
			// Deletion wins over validity. A row with IsDelete nonzero gives 5 whatever its
			// status. Otherwise IsValid 312701 gives 0, 312702 gives 4, and any other value or a
			// missing status row (null becomes 312703) gives 3. For example, IsDelete null with
			// IsValid 312702 yields 4.
			query.Append(" ,(case when(isnull(r.IsDelete, 0) <> 0) then 5 when(isnull(s.IsValid, 312703) = 312701) then 0 when(isnull(s.IsValid, 312703) = 312702) then 4 else 3 end) as IsValid");
			// Maps IsCustomValid the same way without a delete branch: 312711 gives 0, 312712
			// gives 4, and null or anything else gives 3.
			query.Append(" ,(case isnull(s.IsCustomValid, 312713) when 312711 then 0 when 312712 then 4 else 3 end) as IsCustomValid");
			query.Append(" ,r.AppID ");
			// The joins are left joins, but the later v.InstitutionNumber and v.VisitDate
			// conditions reject rows whose visit join found nothing. In effect, only records with
			// a matching VH_Visit row come back.
			query.Append(" from VH_Record r with(nolock) left join VH_Status s with(nolock) on r.RecordID = s.RecordID left join VH_Visit v with(nolock) on r.RecordID = v.RecordID ");
			query.Append(" left join CPI_Record c with(nolock) on r.PatientID = c.RecordID ");
			query.Append(" where(r.IsProfile is null or r.IsProfile = 0) and r.AppType = 300000 ");

			// Together with the next appends this forms and (((not deleted) and IsFileCreate =
			// 312731) or IsCorrect = 312742). A record flagged 312742 is therefore selected even
			// when deleted, and the IsValid case above then reports it as 5.
			query.Append(" and (((r.IsDelete is null or r.IsDelete = 0) and s.IsFileCreate = ");
			query.Append(312731);
			query.Append(") ");

			// CORRECTION
			query.Append(" or s.IsCorrect = ");
			query.Append(312742);
			query.Append(") ");

			query.Append(" and v.InstitutionNumber = ");
			// A non-numeric setting becomes the literal null here, making the comparison
			// v.InstitutionNumber = null. Under standard SQL null comparison, that matches no row.
			query.Append(FormatNumber(this.FileSettings[eFileSetting.InstitutionSystem]));
			// BETWEEN includes both ends, so visits on DateFrom and on DateTo are both selected.
			query.Append(" and v.VisitDate between ");
			query.Append(cCommonMethods.FormatVarchar(this.FileSettings[eFileSetting.DateFrom]));
			query.Append(" and ");
			query.Append(cCommonMethods.FormatVarchar(this.FileSettings[eFileSetting.DateTo]));

			//Sort
			query.Append(" order by c.ChartNumber, v.AdmitDate, v.VisitDate ");

			return query.ToString();
		}

		/// <summary>
		/// Counts the records the file is expected to hold, using the same institution and
		/// visit-date filters as the candidate list. Unlike the list query, it drops deleted
		/// records entirely.
		/// </summary>
		protected override string GetBatchVerifyCountSQL()
		{
			var query = new System.Text.StringBuilder();
			query.Append(" select count(v.RecordID) ");
			query.Append(" from VH_Record r with(nolock) left join VH_Status s with(nolock) on r.RecordID = s.RecordID left join VH_Visit v with(nolock) on r.RecordID = v.RecordID ");
			query.Append(" left join CPI_Record c with(nolock) on r.PatientID = c.RecordID ");
			query.Append(" where(r.IsProfile is null or r.IsProfile = 0) and r.AppType = 300000 ");

			// Delete
			query.Append(" and(r.IsDelete is null or r.IsDelete = 0) ");

			query.Append(" and(s.IsFileCreate = ");
			query.Append(312731);
			query.Append(" or s.IsCorrect = ");
			query.Append(312742);
			query.Append(") ");

			query.Append(" and v.InstitutionNumber = ");
			query.Append(FormatNumber(this.FileSettings[eFileSetting.InstitutionSystem]));
			query.Append(" and v.VisitDate between ");
			query.Append(cCommonMethods.FormatVarchar(this.FileSettings[eFileSetting.DateFrom]));
			query.Append(" and ");
			query.Append(cCommonMethods.FormatVarchar(this.FileSettings[eFileSetting.DateTo]));

			// Any value other than exactly "1", null included, adds the filter. Records whose
			// IsValid is 312701 are then left out of the count, while records with a null IsValid
			// are still counted.
			if (this.FileSettings[eFileSetting.AllowErrorFile] != "1")
			{
				query.Append(" and (s.IsValid is null or s.IsValid != ");
				query.Append(312701);
				query.Append(") ");
			}

			return query.ToString();
		}

		protected override string GetBatchGrouperCountSQL()
		{
			return "";
		}

		/// <summary>
		/// Runs the four-letter-coded assessment submissions, the short and medication submissions,
		/// and then the two delete procedures, in that order. Only after all eight does it build
		/// and run the retrieval. The returned DataSet is the row source that CheckBatchRecordLine
		/// turns into lines.
		/// </summary>
		protected override DataSet GetBatchFileContent()
		{
			this.ExecuteFullAssessment();
			this.ExecuteQuarterAssessment();
			this.ExecuteDischargeAssessment();
			this.ExecuteChangeAssessment();
			this.ExecuteShortAssessment();
			this.ExecuteMedicationAssessment();
			this.ExecuteDelete();
			this.ExecuteMedicationDelete();

			// The retrieval takes only institution, batch year and batch period. It has no date
			// range or province, unlike the preparation procedures above.
			var cmdFile = this.CreateCommand(eCommandType.StoredProcedure, "FC_MHRS_GetFileRecords", 60);

			cmdFile.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, this.FileSettings[eFileSetting.InstitutionSystem]));
			cmdFile.Parameters.Include(new cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, this.FileSettings[eFileSetting.BatchYear]));
			cmdFile.Parameters.Include(new cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 4, this.FileSettings[eFileSetting.BatchPeriod]));

			return cDataAccess.GetInstance().RetrieveStatement(cmdFile);
		}

		protected override void PreProcessFileHeader(cFileRecords fileRecords, int recordCount)
		{
			fileRecords.Include(cControlHeaderCIHI_MHRS.Execute
			(
				FileSettings[eFileSetting.InstitutionDisplay],
				FileSettings[eFileSetting.BatchYear],
				FileSettings[eFileSetting.BatchPeriod],
				recordCount.ToString()
			));
		}

		/// <summary>
		/// Writes one file line per content row by joining four section columns in order. A row
		/// missing any of the Section1 to Section4 columns makes the DataRow indexer throw.
		/// </summary>
		protected override void CheckBatchRecordLine(Int64 recordID, System.Data.DataRow content, cFileRecords fileRecords)
		{
			// In verify-only mode nothing is written and CurrentRecord is not advanced, so only
			// the counting side of the run takes effect.
			if (cCommonMethods.ParseBoolean(FileSettings[eFileSetting.BatchVerifyOnly]))
				return;

			if (content == null)
				return;

			// Incremented before the line is built, so it also counts rows whose sections are all
			// empty.
			this.CurrentRecord++;

			var sb = new System.Text.StringBuilder();

			// A database null comes back from the DataRow indexer as DBNull.Value rather than
			// null, so this test passes. DBNull.ToString() is empty, so a null section simply adds
			// nothing.
			if (content["Section1"] != null)
				sb.Append(content["Section1"].ToString());
			if (content["Section2"] != null)
				sb.Append(content["Section2"].ToString());
			if (content["Section3"] != null)
				sb.Append(content["Section3"].ToString());
			if (content["Section4"] != null)
				sb.Append(content["Section4"].ToString());

			// The joined text is added as one record even when it is empty. For example, sections
			// "A", null, "B", "C" give "ABC".
			fileRecords.Include(sb.ToString());
		}

		/// <summary>
		/// Collects the post-batch commands in a set order that matters if they run in sequence.
		/// CommandAbstract still needs IsFileCreate = 312731, which CommandStatusFile then changes
		/// to 312732. The purge audit reads VH_Record, VH_Visit, VH_Demographic, VH_Status and
		/// MHRS_Abstract, which the later purges delete from.
		/// </summary>
		protected override ICommands BatchRecordCommands()
		{
			var cmds = new cCommands();

			cmds.Include(this.CommandAbstract());
			cmds.Include(this.CommandStatusCorrect());
			cmds.Include(this.CommandStatusFile());
			cmds.Include(this.CommandStatusFileMeds());
			cmds.Include(this.CommandFileCreateHistory());
			cmds.Include(this.CommandFileCreateAudit());
			// Placed after the status updates, so the audit rows record the already-updated
			// IsFileCreate, IsCorrect, IsComplete and FileCreateDate values. It also precedes
			// every purge, whose deletes would empty its inner join on VH_Record.
			cmds.Include(this.CommandPurgeAudit());

			// Each purge deletes from one table, using the same X2, Z1, institution, year and
			// period filter on the list table. VH_Record is purged here, and the later purges do
			// not depend on it.
			cmds.Include(this.CommandPurge("VH_Profile"));
			cmds.Include(this.CommandPurge("VH_Record"));
			cmds.Include(this.CommandPurge("VH_Demographic"));
			cmds.Include(this.CommandPurge("VH_Visit"));
			cmds.Include(this.CommandPurge("VH_Status"));
			cmds.Include(this.CommandPurge("VH_FileCreateHistory"));
			cmds.Include(this.CommandPurge("VH_InterchangeHistory"));

			cmds.Include(this.CommandPurge("MHRS_UserDefinedSet1"));
			cmds.Include(this.CommandPurge("MHRS_UserDefinedSet2"));
			cmds.Include(this.CommandPurge("MHRS_UserDefinedSet3"));
			cmds.Include(this.CommandPurge("MHRS_UserDefinedSet4"));
			cmds.Include(this.CommandPurge("MHRS_UserDefinedSet5"));

			// The medication purge uses the X2 value but has no Z1 condition, so its scope can be
			// wider than the table purges above.
			cmds.Include(this.CommandPurgeMedications());

			return cmds;
		}

		/// <summary>
		/// Each of the eight preparation procedures is called with the same six inputs: a
		/// one-character province, institution, batch year, batch period, DateFrom and DateTo. Only
		/// the base procedure name differs between them.
		/// </summary>
		private void ExecuteFullAssessment()
		{
			// The actual procedure name is derived from the base name and the batch year. Changing
			// BatchYear can therefore route the call to a different procedure.
			string storedProcedure = cGetStoredProcedureNameMHRS.Execute("FC_MHRS_FA_SubmitCorrect", this.FileSettings[eFileSetting.BatchYear]);
			var cmdSubmit = this.CreateCommand(eCommandType.StoredProcedure, storedProcedure, 60);

			// The province is the first character of InstitutionDisplay, taken by Left with length
			// 1.
			cmdSubmit.Parameters.Include(new cParameter("@province", ParameterDirection.Input, DbType.String, 1, cCommonMethods.Left(this.FileSettings[eFileSetting.InstitutionDisplay], 1)));
			// The institution is sent as Int32 from the string setting, and that text must convert
			// to an integer when the command runs.
			cmdSubmit.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, this.FileSettings[eFileSetting.InstitutionSystem]));
			cmdSubmit.Parameters.Include(new cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, this.FileSettings[eFileSetting.BatchYear]));
			cmdSubmit.Parameters.Include(new cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 4, this.FileSettings[eFileSetting.BatchPeriod]));
			cmdSubmit.Parameters.Include(new cParameter("@dateFrom", ParameterDirection.Input, DbType.String, 10, this.FileSettings[eFileSetting.DateFrom]));
			cmdSubmit.Parameters.Include(new cParameter("@dateTo", ParameterDirection.Input, DbType.String, 10, this.FileSettings[eFileSetting.DateTo]));

			cDataAccess.GetInstance().ExecuteStatement(cmdSubmit);
		}

		private void ExecuteQuarterAssessment()
		{
			string storedProcedure = cGetStoredProcedureNameMHRS.Execute("FC_MHRS_QA_SubmitCorrect", this.FileSettings[eFileSetting.BatchYear]);
			var cmdSubmit = this.CreateCommand(eCommandType.StoredProcedure, storedProcedure, 60);

			cmdSubmit.Parameters.Include(new cParameter("@province", ParameterDirection.Input, DbType.String, 1, cCommonMethods.Left(this.FileSettings[eFileSetting.InstitutionDisplay], 1)));
			cmdSubmit.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, this.FileSettings[eFileSetting.InstitutionSystem]));
			cmdSubmit.Parameters.Include(new cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, this.FileSettings[eFileSetting.BatchYear]));
			cmdSubmit.Parameters.Include(new cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 4, this.FileSettings[eFileSetting.BatchPeriod]));
			cmdSubmit.Parameters.Include(new cParameter("@dateFrom", ParameterDirection.Input, DbType.String, 10, this.FileSettings[eFileSetting.DateFrom]));
			cmdSubmit.Parameters.Include(new cParameter("@dateTo", ParameterDirection.Input, DbType.String, 10, this.FileSettings[eFileSetting.DateTo]));

			cDataAccess.GetInstance().ExecuteStatement(cmdSubmit);
		}

		private void ExecuteDischargeAssessment()
		{
			string storedProcedure = cGetStoredProcedureNameMHRS.Execute("FC_MHRS_DA_SubmitCorrect", this.FileSettings[eFileSetting.BatchYear]);
			var cmdSubmit = this.CreateCommand(eCommandType.StoredProcedure, storedProcedure, 60);

			cmdSubmit.Parameters.Include(new cParameter("@province", ParameterDirection.Input, DbType.String, 1, cCommonMethods.Left(this.FileSettings[eFileSetting.InstitutionDisplay], 1)));
			cmdSubmit.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, this.FileSettings[eFileSetting.InstitutionSystem]));
			cmdSubmit.Parameters.Include(new cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, this.FileSettings[eFileSetting.BatchYear]));
			cmdSubmit.Parameters.Include(new cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 4, this.FileSettings[eFileSetting.BatchPeriod]));
			cmdSubmit.Parameters.Include(new cParameter("@dateFrom", ParameterDirection.Input, DbType.String, 10, this.FileSettings[eFileSetting.DateFrom]));
			cmdSubmit.Parameters.Include(new cParameter("@dateTo", ParameterDirection.Input, DbType.String, 10, this.FileSettings[eFileSetting.DateTo]));

			cDataAccess.GetInstance().ExecuteStatement(cmdSubmit);
		}

		private void ExecuteChangeAssessment()
		{
			string storedProcedure = cGetStoredProcedureNameMHRS.Execute("FC_MHRS_CA_SubmitCorrect", this.FileSettings[eFileSetting.BatchYear]);
			var cmdSubmit = this.CreateCommand(eCommandType.StoredProcedure, storedProcedure, 60);

			cmdSubmit.Parameters.Include(new cParameter("@province", ParameterDirection.Input, DbType.String, 1, cCommonMethods.Left(this.FileSettings[eFileSetting.InstitutionDisplay], 1)));
			cmdSubmit.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, this.FileSettings[eFileSetting.InstitutionSystem]));
			cmdSubmit.Parameters.Include(new cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, this.FileSettings[eFileSetting.BatchYear]));
			cmdSubmit.Parameters.Include(new cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 4, this.FileSettings[eFileSetting.BatchPeriod]));
			cmdSubmit.Parameters.Include(new cParameter("@dateFrom", ParameterDirection.Input, DbType.String, 10, this.FileSettings[eFileSetting.DateFrom]));
			cmdSubmit.Parameters.Include(new cParameter("@dateTo", ParameterDirection.Input, DbType.String, 10, this.FileSettings[eFileSetting.DateTo]));

			cDataAccess.GetInstance().ExecuteStatement(cmdSubmit);
		}

		private void ExecuteShortAssessment()
		{
			string storedProcedure = cGetStoredProcedureNameMHRS.Execute("FC_MHRS_SA_SubmitCorrect", this.FileSettings[eFileSetting.BatchYear]);
			var cmdSubmit = this.CreateCommand(eCommandType.StoredProcedure, storedProcedure, 60);

			cmdSubmit.Parameters.Include(new cParameter("@province", ParameterDirection.Input, DbType.String, 1, cCommonMethods.Left(this.FileSettings[eFileSetting.InstitutionDisplay], 1)));
			cmdSubmit.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, this.FileSettings[eFileSetting.InstitutionSystem]));
			cmdSubmit.Parameters.Include(new cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, this.FileSettings[eFileSetting.BatchYear]));
			cmdSubmit.Parameters.Include(new cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 4, this.FileSettings[eFileSetting.BatchPeriod]));
			cmdSubmit.Parameters.Include(new cParameter("@dateFrom", ParameterDirection.Input, DbType.String, 10, this.FileSettings[eFileSetting.DateFrom]));
			cmdSubmit.Parameters.Include(new cParameter("@dateTo", ParameterDirection.Input, DbType.String, 10, this.FileSettings[eFileSetting.DateTo]));

			cDataAccess.GetInstance().ExecuteStatement(cmdSubmit);
		}

		/// <summary>
		/// Follows the same parameter pattern as the other submissions. It is run last among the
		/// submissions, after the short assessment and before the two deletes.
		/// </summary>
		private void ExecuteMedicationAssessment()
		{
			string storedProcedure = cGetStoredProcedureNameMHRS.Execute("FC_MHRS_MD_SubmitCorrect", this.FileSettings[eFileSetting.BatchYear]);
			var cmd = this.CreateCommand(eCommandType.StoredProcedure, storedProcedure, 60);

			cmd.Parameters.Include(new cParameter("@province", ParameterDirection.Input, DbType.String, 1, cCommonMethods.Left(this.FileSettings[eFileSetting.InstitutionDisplay], 1)));
			cmd.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, this.FileSettings[eFileSetting.InstitutionSystem]));
			cmd.Parameters.Include(new cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, this.FileSettings[eFileSetting.BatchYear]));
			cmd.Parameters.Include(new cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 4, this.FileSettings[eFileSetting.BatchPeriod]));
			cmd.Parameters.Include(new cParameter("@dateFrom", ParameterDirection.Input, DbType.String, 10, this.FileSettings[eFileSetting.DateFrom]));
			cmd.Parameters.Include(new cParameter("@dateTo", ParameterDirection.Input, DbType.String, 10, this.FileSettings[eFileSetting.DateTo]));

			cDataAccess.GetInstance().ExecuteStatement(cmd);
		}

		/// <summary>
		/// Runs the general delete procedure after all submissions. The medication delete follows
		/// it before the file rows are fetched.
		/// </summary>
		private void ExecuteDelete()
		{
			string storedProcedure = cGetStoredProcedureNameMHRS.Execute("FC_MHRS_Delete", this.FileSettings[eFileSetting.BatchYear]);
			var cmdDelete = this.CreateCommand(eCommandType.StoredProcedure, storedProcedure, 60);

			cmdDelete.Parameters.Include(new cParameter("@province", ParameterDirection.Input, DbType.String, 1, cCommonMethods.Left(this.FileSettings[eFileSetting.InstitutionDisplay], 1)));
			cmdDelete.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, this.FileSettings[eFileSetting.InstitutionSystem]));
			cmdDelete.Parameters.Include(new cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, this.FileSettings[eFileSetting.BatchYear]));
			cmdDelete.Parameters.Include(new cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 4, this.FileSettings[eFileSetting.BatchPeriod]));
			cmdDelete.Parameters.Include(new cParameter("@dateFrom", ParameterDirection.Input, DbType.String, 10, this.FileSettings[eFileSetting.DateFrom]));
			cmdDelete.Parameters.Include(new cParameter("@dateTo", ParameterDirection.Input, DbType.String, 10, this.FileSettings[eFileSetting.DateTo]));

			cDataAccess.GetInstance().ExecuteStatement(cmdDelete);
		}

		private void ExecuteMedicationDelete()
		{
			string storedProcedure = cGetStoredProcedureNameMHRS.Execute("FC_MHRS_MD_Delete", this.FileSettings[eFileSetting.BatchYear]);
			var cmdDelete = this.CreateCommand(eCommandType.StoredProcedure, storedProcedure, 60);

			cmdDelete.Parameters.Include(new cParameter("@province", ParameterDirection.Input, DbType.String, 1, cCommonMethods.Left(this.FileSettings[eFileSetting.InstitutionDisplay], 1)));
			cmdDelete.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, this.FileSettings[eFileSetting.InstitutionSystem]));
			cmdDelete.Parameters.Include(new cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, this.FileSettings[eFileSetting.BatchYear]));
			cmdDelete.Parameters.Include(new cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 4, this.FileSettings[eFileSetting.BatchPeriod]));
			cmdDelete.Parameters.Include(new cParameter("@dateFrom", ParameterDirection.Input, DbType.String, 10, this.FileSettings[eFileSetting.DateFrom]));
			cmdDelete.Parameters.Include(new cParameter("@dateTo", ParameterDirection.Input, DbType.String, 10, this.FileSettings[eFileSetting.DateTo]));

			cDataAccess.GetInstance().ExecuteStatement(cmdDelete);
		}

		/// <summary>
		/// Copies BatchYear and BatchPeriodID from the list row into MHRS_Abstract for records
		/// still flagged for file creation. Records present only as corrections are not touched.
		/// </summary>
		private ICommand CommandAbstract()
		{
			var query = new System.Text.StringBuilder();

			query.Append(" update a set a.BatchYear = l.BatchYear, a.BatchPeriod = l.BatchPeriodID ");
			query.Append(" from MHRS_Abstract a inner join W3_FileCreateListMHRS l on a.RecordID = l.RecordID ");
			query.Append(" inner join [VH_Status] s on a.RecordID = s.RecordID ");
			// Depends on IsFileCreate still being 312731, which holds only while this runs before
			// CommandStatusFile.
			query.Append(" where s.IsFileCreate = ");
			query.Append(312731);
			query.Append(" and l.InstitutionNumber = ");
			query.Append(FormatNumber(this.FileSettings[eFileSetting.InstitutionSystem]));
			query.Append(" and l.BatchYear = ");
			query.Append(FormatNumber(this.FileSettings[eFileSetting.BatchYear]));
			query.Append(" and l.BatchPeriod = ");
			query.Append(cCommonMethods.FormatVarchar(this.FileSettings[eFileSetting.BatchPeriod]));

			return this.CreateCommand(eCommandType.TextStatement, query.ToString(), 60);
		}

		/// <summary>
		/// Moves every listed correction from IsCorrect 312742 to 312743 and sets IsComplete to
		/// 312721. It stamps today's date on each of them.
		/// </summary>
		private ICommand CommandStatusCorrect()
		{
			var query = new System.Text.StringBuilder();

			query.Append(" update s set s.IsCorrect = ");
			query.Append(312743);
			query.Append(", s.IsComplete = ");
			query.Append(312721);
			// SQL Server style 111 gives the date as yyyy/mm/dd in a varchar(10).
			query.Append(", s.FileCreateDate = convert(varchar(10), GETDATE(), 111) ");
			query.Append(" from [VH_Status] s inner join W3_FileCreateListMHRS l on s.RecordID = l.RecordID ");
			query.Append(" where s.IsCorrect = ");
			query.Append(312742);

			query.Append(" and l.InstitutionNumber = ");
			query.Append(FormatNumber(this.FileSettings[eFileSetting.InstitutionSystem]));
			query.Append(" and l.BatchYear = ");
			query.Append(FormatNumber(this.FileSettings[eFileSetting.BatchYear]));
			query.Append(" and l.BatchPeriod = ");
			query.Append(cCommonMethods.FormatVarchar(this.FileSettings[eFileSetting.BatchPeriod]));

			return this.CreateCommand(eCommandType.TextStatement, query.ToString(), 60);
		}

		/// <summary>
		/// Moves listed records from IsFileCreate 312731 to 312732, setting IsComplete and the
		/// creation date as the correction update does.
		/// </summary>
		private ICommand CommandStatusFile()
		{
			var query = new System.Text.StringBuilder();

			query.Append(" update s set s.IsFileCreate = ");
			query.Append(312732);
			query.Append(", s.IsComplete = ");
			query.Append(312721);
			query.Append(", s.FileCreateDate = convert(varchar(10), GETDATE(), 111) ");
			query.Append(" from [VH_Status] s inner join W3_FileCreateListMHRS l on s.RecordID = l.RecordID ");
			query.Append(" where s.IsFileCreate = ");
			query.Append(312731);

			query.Append(" and l.InstitutionNumber = ");
			query.Append(FormatNumber(this.FileSettings[eFileSetting.InstitutionSystem]));
			query.Append(" and l.BatchYear = ");
			query.Append(FormatNumber(this.FileSettings[eFileSetting.BatchYear]));
			query.Append(" and l.BatchPeriod = ");
			query.Append(cCommonMethods.FormatVarchar(this.FileSettings[eFileSetting.BatchPeriod]));

			return this.CreateCommand(eCommandType.TextStatement, query.ToString(), 60);
		}

		/// <summary>
		/// Sets IsFile = 1 on every MHRS_Medication row of every listed record in the batch,
		/// without any status condition.
		/// </summary>
		private ICommand CommandStatusFileMeds()
		{
			var query = new System.Text.StringBuilder();

			query.Append(" update s set s.IsFile = 1 ");
			query.Append(" from [MHRS_Medication] s inner join W3_FileCreateListMHRS l on s.RecordID = l.RecordID ");

			query.Append(" where l.InstitutionNumber = ");
			query.Append(FormatNumber(this.FileSettings[eFileSetting.InstitutionSystem]));
			query.Append(" and l.BatchYear = ");
			query.Append(FormatNumber(this.FileSettings[eFileSetting.BatchYear]));
			query.Append(" and l.BatchPeriod = ");
			query.Append(cCommonMethods.FormatVarchar(this.FileSettings[eFileSetting.BatchPeriod]));

			return this.CreateCommand(eCommandType.TextStatement, query.ToString(), 60);
		}

		/// <summary>
		/// Inserts one history row of Type 197 for each list row in the batch, stamped with the
		/// current date, time and user ID. Duplicate RecordIDs in the list give duplicate history
		/// rows.
		/// </summary>
		private ICommand CommandFileCreateHistory()
		{
			var query = new System.Text.StringBuilder();

			query.Append(" insert into [VH_FileCreateHistory] ([RecordID],[Type],[ProcessDate],[ProcessTime],[UserID]) ");
			query.Append(" select [RecordID], ");
			query.Append(197);
			// Style 14 yields hh:mi:ss:mmm, and varchar(5) keeps only hh:mi, so 14:05:30:123 is
			// stored as 14:05.
			query.Append(", convert(varchar(10), GETDATE(), 111), convert(varchar(5), GETDATE(), 14), ");
			query.Append(this.CoreController.CoreControlDetail.User.UserID);
			query.Append(" from W3_FileCreateListMHRS where InstitutionNumber = ");
			query.Append(FormatNumber(this.FileSettings[eFileSetting.InstitutionSystem]));
			query.Append(" and BatchYear = ");
			query.Append(FormatNumber(this.FileSettings[eFileSetting.BatchYear]));
			query.Append(" and BatchPeriod = ");
			query.Append(cCommonMethods.FormatVarchar(this.FileSettings[eFileSetting.BatchPeriod]));

			return this.CreateCommand(eCommandType.TextStatement, query.ToString(), 60);
		}

		/// <summary>
		/// Writes a single audit row for the whole run, not one per record. Its values come from
		/// the run settings, the current user and the server clock.
		/// </summary>
		private ICommand CommandFileCreateAudit()
		{
			var query = new System.Text.StringBuilder();

			query.Append("insert into\tAUD_FileCreate ([AuditID],[AppType],[FileType],[CareType],[IsReSet],[InstSystem],[InstNumber],[BatchYear],[BatchPeriod],[DateFrom],[DateTo],[FileName],[CreateDate],[CoderNumber]) values('");
			// The Guid is appended in its default 36-character hyphenated form, and the
			// surrounding quotes make it a string literal.
			query.Append(System.Guid.NewGuid());
			query.Append("',");
			query.Append(300000);
			query.Append(",");
			query.Append(197);
			// CareType and FileName are written as empty strings and IsReSet as 0. AppType 300000
			// and FileType 197 match the constants used in the selection query and the history
			// rows.
			query.Append(",'',0,");
			query.Append(FormatNumber(this.FileSettings[eFileSetting.InstitutionSystem]));
			query.Append(",");
			// The institution system goes into the InstSystem column and the institution number into
			// InstNumber, following the column list order.
			query.Append(cCommonMethods.FormatVarchar(this.FileSettings[eFileSetting.InstitutionDisplay]));
			query.Append(",");
			query.Append(FormatNumber(this.FileSettings[eFileSetting.BatchYear]));
			query.Append(",");
			query.Append(cCommonMethods.FormatVarchar(this.FileSettings[eFileSetting.BatchPeriod]));
			query.Append(",");
			query.Append(cCommonMethods.FormatVarchar(this.FileSettings[eFileSetting.DateFrom]));
			query.Append(",");
			query.Append(cCommonMethods.FormatVarchar(this.FileSettings[eFileSetting.DateTo]));
			query.Append(",'',getdate(), ");
			query.Append(this.CoreController.CoreControlDetail.User.UserID);
			query.Append(")");

			return this.CreateCommand(eCommandType.TextStatement, query.ToString(), 60);
		}

		/// <summary>
		/// Inserts one AUD_Purge row per listed record that will be purged and that has an
		/// operation-audit entry with ModuleType 200000 and Operation 5. The delete details come
		/// from the latest such entry, and the purge details from the current user and clock.
		/// </summary>
		private ICommand CommandPurgeAudit()
		{
			var query = new System.Text.StringBuilder();

			query.Append(" insert into [AUD_Purge] ");
			query.Append(" ([ModuleType],[AppID],[RecordID],[InstitutionNumber],[ChartNumber],[FullName],[EncounterNumber],[EncounterSequence],[VisitDate],[VisitTime] ");
			query.Append(" ,[DeleteUserID],[DeleteCoder],[DeleteDate],[DeleteTime],[PurgeUserID],[PurgeCoder],[PurgeDate],[PurgeTime] ");
			query.Append(" ,[CIHIDateSent],[BatchYear],[BatchPeriod],[BatchNumber],[AbstractNumber],[IsComplete],[IsValid],[IsFileCreate],[IsFileCorrect],[DeleteReason],UniversalEpisodeIdentifier) ");

			query.Append(" select 200000, r.AppID, r.RecordID, i.ValidateCode, c.ChartNumber ");
			// Missing name parts become empty strings, so LastName X, FirstName Y and a null
			// MiddleName give "X, Y ".
			query.Append(" , ISNULL(d.LastName, '') + ', ' + ISNULL(d.FirstName, '') + ' ' + ISNULL(d.MiddleName, ''), v.EncounterNumber ");
			// Left-pads the sequence with zeros to three characters. 7 gives "  7" and then "007",
			// 12 gives "012", and a null sequence falls back to "0" and gives "000".
			query.Append(" , REPLACE(SPACE(3 - LEN(ISNULL(CONVERT(VARCHAR(3), v.EncounterSequence), 0))) + ISNULL(CONVERT(VARCHAR(3), EncounterSequence), 0), ' ', '0') ");
			query.Append(" , v.VisitDate, v.VisitTime, 0, u.UserDescription, convert(varchar(10), aud.OperationTime, 111), convert(varchar(5), aud.OperationTime, 14) ");
			query.Append(" , ");
			query.Append(this.CoreController.CoreControlDetail.User.UserID);
			query.Append(" , ");
			query.Append(cCommonMethods.FormatVarchar(this.CoreController.CoreControlDetail.User.UserName));
			query.Append(" , convert(varchar(10), getdate(), 111), convert(varchar(5), getdate(), 14)");
			// Batch period and the four status columns are stored as the ValidateCode of their
			// LU_LookUps entries rather than as raw IDs. BatchNumber and AbstractNumber are
			// written as 0.
			query.Append(" , s.FileCreateDate, a.BatchYear, lu1.ValidateCode, 0, 0, lu2.ValidateCode, lu3.ValidateCode, lu4.ValidateCode, lu5.ValidateCode ");
			query.Append(" , isnull(r.DeleteReason, ''), r.UniversalEpisodeIdentifier");

			// Picks the most recent OperationTime per RecordID among entries with ModuleType
			// 200000 and Operation 5. The inner join then keeps only listed records that have such
			// an entry.
			query.Append(" from (select  RecordID, MAX(OperationTime) as MaxTime from AUD_OperationAudit with(nolock) where ModuleType = 200000 and Operation = 5 group by RecordID) ag ");
			query.Append(" inner join [W3_FileCreateListMHRS] l on l.RecordID = ag.RecordID  ");
			query.Append(" inner join VH_Record r with(nolock)on r.RecordID = l.RecordID ");
			query.Append(" left join VH_Visit v  with(nolock) on r.RecordID = v.RecordID ");
			query.Append(" left join VH_Demographic d  with(nolock) on r.RecordID = d.RecordID ");
			query.Append(" left join VH_Status s  with(nolock) on r.RecordID = s.RecordID ");
			// The entry is matched on RecordID and time alone. Two audit entries of one record
			// sharing that time both match and produce two AUD_Purge rows.
			query.Append(" left join AUD_OperationAudit aud  with(nolock) on r.RecordID = aud.RecordID and aud.OperationTime = ag.MaxTime ");

			query.Append(" left outer join MHRS_Abstract a  with(nolock) on r.RecordID = a.RecordID ");
			// Null foreign keys are turned into 0 before joining, so such rows join to a lookup
			// row with RecordID 0 if one exists, and otherwise get nulls.
			query.Append(" left outer join HOSP_LookUp h with(nolock) on h.RecordID = ISNULL(r.HospitalID, 0) ");
			query.Append(" left outer join INST_LookUp i with(nolock) on i.RecordID = ISNULL(v.InstitutionNumber, 0) ");
			query.Append(" left outer join CPI_Record c with(nolock) on c.RecordID = ISNULL(r.PatientID, 0) ");
			query.Append(" left outer join LU_LookUps lu1 with(nolock) on lu1.RecordID = ISNULL(a.BatchPeriod, 0) ");
			query.Append(" left outer join LU_LookUps lu2 with(nolock) on lu2.RecordID = ISNULL(s.IsComplete, 0) ");
			query.Append(" left outer join LU_LookUps lu3 with(nolock) on lu3.RecordID = ISNULL(s.IsValid, 0) ");
			query.Append(" left outer join LU_LookUps lu4 with(nolock) on lu4.RecordID = ISNULL(s.IsFileCreate, 0) ");
			query.Append(" left outer join LU_LookUps lu5 with(nolock) on lu5.RecordID = ISNULL(s.IsCorrect, 0) ");
			query.Append(" left outer join USER_Profile u with(nolock) on u.RecordID = aud.UserID ");

			// Uses the same X2, Z1, institution, year and period conditions as CommandPurge, tying
			// the audited records to those the table purges delete.
			query.Append(" where l.X2 = ");
			query.Append(300051);
			query.Append(" and l.Z1 <> 8 ");
			query.Append(" and l.InstitutionNumber = ");
			query.Append(FormatNumber(this.FileSettings[eFileSetting.InstitutionSystem]));
			query.Append(" and l.BatchYear = ");
			query.Append(FormatNumber(this.FileSettings[eFileSetting.BatchYear]));
			query.Append(" and l.BatchPeriod = ");
			query.Append(cCommonMethods.FormatVarchar(this.FileSettings[eFileSetting.BatchPeriod]));
			return this.CreateCommand(eCommandType.TextStatement, query.ToString(), 60);
		}

		/// <summary>
		/// Builds a delete of the given table's rows for records in the batch list. The name is
		/// inserted into the SQL verbatim and must name a table with a RecordID column.
		/// </summary>
		private ICommand CommandPurge(string tableName)
		{
			var query = new System.Text.StringBuilder();

			query.Append(" delete d from ");
			query.Append(tableName);
			query.Append(" d inner join W3_FileCreateListMHRS l on d.RecordID = l.RecordID  ");
			query.Append(" where l.X2 = ");
			query.Append(300051);
			query.Append(" and l.Z1 <> '");
			query.Append(8);
			query.Append("' ");

			query.Append(" and l.InstitutionNumber = ");
			query.Append(FormatNumber(this.FileSettings[eFileSetting.InstitutionSystem]));
			query.Append(" and l.BatchYear = ");
			query.Append(FormatNumber(this.FileSettings[eFileSetting.BatchYear]));
			query.Append(" and l.BatchPeriod = ");
			query.Append(cCommonMethods.FormatVarchar(this.FileSettings[eFileSetting.BatchPeriod]));

			return this.CreateCommand(eCommandType.TextStatement, query.ToString(), 60);
		}

		/// <summary>
		/// Deletes MHRS_MedicationDeleted rows for listed records with the X2 value in this batch.
		/// </summary>
		private ICommand CommandPurgeMedications()
		{
			var query = new System.Text.StringBuilder();

			query.Append(" delete d from MHRS_MedicationDeleted d inner join W3_FileCreateListMHRS l on d.RecordID = l.RecordID ");

			query.Append(" where l.X2 = ");
			query.Append(300051);
			query.Append(" and l.InstitutionNumber = ");
			query.Append(FormatNumber(this.FileSettings[eFileSetting.InstitutionSystem]));
			query.Append(" and l.BatchYear = ");
			query.Append(FormatNumber(this.FileSettings[eFileSetting.BatchYear]));
			query.Append(" and l.BatchPeriod = ");
			query.Append(cCommonMethods.FormatVarchar(this.FileSettings[eFileSetting.BatchPeriod]));

			return this.CreateCommand(eCommandType.TextStatement, query.ToString(), 60);
		}

		/// <summary>
		/// Normalises a numeric setting for direct use in SQL text. "0042" becomes "42" and " 12 "
		/// becomes "12", since surrounding whitespace is allowed. "1,000", an empty string or null
		/// all become the literal null, which then matches no row in the equality filters above.
		/// </summary>
		private static string FormatNumber(string value)
		{
			long number;
			return long.TryParse(value, out number) ? number.ToString(System.Globalization.CultureInfo.InvariantCulture) : "null";
		}
	}
}
