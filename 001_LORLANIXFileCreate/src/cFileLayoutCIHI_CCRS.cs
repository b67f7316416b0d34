/*
 * Builds the CCRS batch file for one institution, batch year and batch period, and then updates
 * and purges the database records that went into it. The constructor registers the CCRS modules
 * and zeroes the counters. GetBatchFileContent runs seven per-year stored procedures in a fixed
 * order and then reads the pre-built record rows. CheckBatchRecordLine joins each row's column
 * fragments into one file line, and PreProcessFileHeader writes the control header.
 * BatchRecordCommands returns an ordered list of update, insert and delete commands that all
 * select rows through W3_FileCreateListCCRS by the same three parameters, which
 * IncludeBatchParameters attaches.
 */
using System;
using System.Text;
using System.Data;
using System.Globalization;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Common;
using LORLANIX.Utility;

namespace LORLANIX.FileCreate
{
	/// <summary>
	/// Class to create CIHI CCRS file.
	/// </summary>
	public class cFileLayoutCIHI_CCRS : cFileLayout
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="fileCreateType">cEnumFileCreateType - File create type.</param>
		/// <param name="coreController">CoreController - Core controller.</param>
		/// <param name="module">Module - Module.</param>
		/// <param name="fileSettings">IFileSettings - File settings.</param>
		internal cFileLayoutCIHI_CCRS(eFileCreateType fileCreateType, ICoreController coreController, IModule module, IFileSettings fileSettings) : base(eFileLayoutType.CCRS_CIHI_File, fileCreateType, coreController, module, fileSettings)
		{
			// Runs in the constructor, so the module map is filled before any other override on
			// this object is used.
			this.BuildModulesList();

			// Starts with no file elements and with all counters at zero; CurrentRecord is the
			// only counter this class advances, in CheckBatchRecordLine.
			this.FileElements = null;
			this.CurrentRecord = 0;
			this.BatchCount = 0;
			this.BatchNumber = 0;
			this.AbstractNumber = 0;
		}

		//Private property methods.
		/// <summary>
		/// Current record in batch file.
		/// </summary>
		private int CurrentRecord { get; set; }
		/// <summary>
		/// Batch number.
		/// </summary>
		private int BatchNumber { get; set; }
		/// <summary>
		/// Batch count.
		/// </summary>
		private int BatchCount { get; set; }
		/// <summary>
		/// Abstract number.
		/// </summary>
		private int AbstractNumber { get; set; }

		//Methods to implement.
		/// <summary>
		/// Build list of modules.
		/// </summary>
		protected override void BuildModulesList()
		{
			// The module passed to the constructor goes under the 0A key; every other CCRS module
			// is built fresh through CreatedModule.
			this.Modules.Add(eModuleID.CurrentCCRS_0A, this.Module);
			this.Modules.Add(eModuleID.CurrentCCRS_09, this.CreatedModule(eModuleID.CurrentCCRS_09));
			this.Modules.Add(eModuleID.CurrentCCRS_17, this.CreatedModule(eModuleID.CurrentCCRS_17));
			this.Modules.Add(eModuleID.CurrentCCRS_05, this.CreatedModule(eModuleID.CurrentCCRS_05));
			this.Modules.Add(eModuleID.CurrentCCRS_01, this.CreatedModule(eModuleID.CurrentCCRS_01));
			this.Modules.Add(eModuleID.CurrentCCRS_02, this.CreatedModule(eModuleID.CurrentCCRS_02));
			this.Modules.Add(eModuleID.CurrentCCRS_03, this.CreatedModule(eModuleID.CurrentCCRS_03));
			this.Modules.Add(eModuleID.CurrentCCRS_06, this.CreatedModule(eModuleID.CurrentCCRS_06));
			this.Modules.Add(eModuleID.CurrentCCRS_07, this.CreatedModule(eModuleID.CurrentCCRS_07));
			this.Modules.Add(eModuleID.CurrentCCRS_08, this.CreatedModule(eModuleID.CurrentCCRS_08));
		}
		/// <summary>
		/// Set summary.
		/// </summary>
		protected override void SetFileSummary()
		{
			// Both summaries read counts kept by the base class, so they show whatever those
			// counts hold when this is called.
			this.PreFileSummary = "CCRS: total records in batch: " + this.TotalRecordCount;
			this.PostFileSummary = "CCRS: final valid records in batch file: " + this.VerifyRecordCount;
		}
		/// <summary>
		/// Retreives the batch file records.
		/// </summary>
		/// <returns>Result set.</returns>
		protected override DataSet GetBatchRecordList()
		{
			return null;
		}
		/// <summary>
		/// Retreives the batch file records.
		/// </summary>
		/// <returns>Result set.</returns>
		protected override string GetBatchRecordListSQL()
		{
			StringBuilder sql = new StringBuilder();

			sql.Append(" select v.RecordID ");
			// Maps each record's state to a small code, and deletion is checked first. A deleted
			// record gets 5 whatever its status. Otherwise a null IsValid is treated as 27082 and
			// falls through to 3, 27084 gives 0, 27083 gives 4, and any other value gives 3.
			sql.Append(" ,(case when(isnull(r.IsDelete, 0) <> 0) then 5 when(isnull(s.IsValid, 27082) = 27084) then 0 when(isnull(s.IsValid, 27082) = 27083) then 4 else 3 end) as IsValid");
			// Same pattern for the custom check: null is treated as 27095, so null and unknown
			// values give 3, 27097 gives 0 and 27096 gives 4.
			sql.Append(" ,(case isnull(s.IsCustomValid, 27095) when 27097 then 0 when 27096 then 4 else 3 end) as IsCustomValid");
			sql.Append(" ,r.AppID ");
			// Inner joins mean a record with no matching VH_Status, VH_Visit or CCRS_SecAA row is
			// left out. The nolock hints let the read see uncommitted rows.
			sql.Append(" from VH_Record r with (nolock) inner join VH_Status s with (nolock) on r.RecordID = s.RecordID inner join VH_Visit v with (nolock) on r.RecordID = v.RecordID inner join CCRS_SecAA aa with (nolock) on r.RecordID = aa.RecordID ");
			sql.Append(" where (r.IsProfile is null or r.IsProfile = 0) and r.AppType = 200000 ");
			// The IsCorrect branch sits outside the deletion test, so a deleted record still
			// marked 27092 is listed, and the CASE above codes it as 5.
			sql.Append(" and (((r.IsDelete is null or r.IsDelete = 0) and s.IsFileCreate = 27090) ");
			sql.Append(" or s.IsCorrect = 27092) ");
			// The institution number goes into the SQL text as a re-formatted integer, not as a
			// parameter.
			sql.Append(" and v.InstitutionNumber = " + this.InstitutionNumberLiteral() + " ");
			// The date window is inclusive. A record qualifies if its visit date falls inside it,
			// or if its admit date does, its assessment type is 26043 and the visit is at most 14
			// days after admission. For example, an admission on the last day of the window with a
			// visit 10 days later is still listed.
			sql.Append(" and (v.VisitDate between " + cCommonMethods.FormatVarchar(this.FileSettings[eFileSetting.DateFrom]) + " and " + cCommonMethods.FormatVarchar(this.FileSettings[eFileSetting.DateTo]));
			sql.Append(" or (v.AdmitDate between " + cCommonMethods.FormatVarchar(this.FileSettings[eFileSetting.DateFrom]) + " and " + cCommonMethods.FormatVarchar(this.FileSettings[eFileSetting.DateTo]));
			sql.Append(" and r.AssessmentType = 26043 and datediff(day, v.Admitdate, v.VisitDate) <= 14)) ");
			// Rows come back grouped by the CCRS_SecAA AA1 value and, within each value, in
			// visit-date order.
			sql.Append(" order by aa.AA1, v.VisitDate ");

			return sql.ToString();
		}
		/// <summary>
		/// Retreives the batch verify record count.
		/// </summary>
		/// <returns>SQL string.</returns>
		protected override string GetBatchVerifyCountSQL()
		{
			StringBuilder sql = new StringBuilder();

			// Uses the same joins, institution and date window as the list query, but with
			// different status rules.
			sql.Append(" select count(v.RecordID) ");
			sql.Append(" from VH_Record r with (nolock) inner join VH_Status s with (nolock) on r.RecordID = s.RecordID inner join VH_Visit v with (nolock) on r.RecordID = v.RecordID inner join CCRS_SecAA	aa with (nolock) on r.RecordID = aa.RecordID ");
			sql.Append(" where (r.IsProfile is null or r.IsProfile = 0) and r.AppType = 200000 ");
			// Here the deletion test covers both status branches, so a deleted record marked 27092
			// is counted nowhere, although the list query includes it.
			sql.Append(" and (r.IsDelete is null or r.IsDelete = 0) ");
			sql.Append(" and (s.IsCorrect = 27092 ");
			sql.Append(" or s.IsFileCreate = 27090 )");
			sql.Append(" and v.InstitutionNumber = " + this.InstitutionNumberLiteral() + " ");
			sql.Append(" and (v.VisitDate between " + cCommonMethods.FormatVarchar(this.FileSettings[eFileSetting.DateFrom]) + " and " + cCommonMethods.FormatVarchar(this.FileSettings[eFileSetting.DateTo]));
			sql.Append(" or (v.AdmitDate between " + cCommonMethods.FormatVarchar(this.FileSettings[eFileSetting.DateFrom]) + " and " + cCommonMethods.FormatVarchar(this.FileSettings[eFileSetting.DateTo]));
			sql.Append(" and r.AssessmentType = 26043 and datediff(day, v.Admitdate, v.VisitDate) <= 14)) ");

			// Any value other than exactly "1", including "true", counts as not allowed. Records
			// whose IsValid is 27084 are then dropped from the count, while a null IsValid still
			// counts.
			if (this.FileSettings[eFileSetting.AllowErrorFile] != "1")
			{
				sql.Append(" and (s.IsValid is null or s.IsValid != 27084) ");
			}

			return sql.ToString();
		}
		/// <summary>
		/// Retreives the batch grouper count.
		/// </summary>
		/// <returns>Empty string.</returns>
		protected override string GetBatchGrouperCountSQL()
		{
			return ("");
		}
		/// <summary>
		/// Extracts the contents of the batch file.
		/// </summary>
		/// <returns>Result set.</returns>
		protected override DataSet GetBatchFileContent()
		{
			// These calls run one after another, each with the same six parameters.
			// FC_CCRS_GetFileRecords below runs only after all seven return, and the medication
			// delete runs after the medication submit.
			this.ExecuteAdmitAssessment();
			this.ExecuteUpdateAssessment();
			this.ExecuteFullAssessment();
			this.ExecuteQuarterlyAssessment();
			this.ExecuteMedicationAssessment();
			this.ExecuteMedicationDelete();
			this.ExecuteDischargeAssessment();
			ICommand command = this.CreateCommand(eCommandType.StoredProcedure, "FC_CCRS_GetFileRecords", 60);
			
			// Only the institution, year and period are sent here, with no province or date range.
			// The institution setting string is sent as an Int32 parameter.
			command.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, this.FileSettings[eFileSetting.InstitutionSystem]));
			command.Parameters.Include(new cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, this.FileSettings[eFileSetting.BatchYear]));
			command.Parameters.Include(new cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 4, this.FileSettings[eFileSetting.BatchPeriod]));
			return cDataAccess.GetInstance().RetrieveStatement(command);
		}
		/// <summary>
		/// Pre-processes the contents of the batch file header.
		/// </summary>
		/// <param name="fileRecords">cFileRecords - File records.</param>
		/// <param name="recordCount">Int32 - total record count in batch file.</param>
		protected override void PreProcessFileHeader(cFileRecords fileRecords, Int32 recordCount)
		{
			// The header takes the full InstitutionDisplay, the batch year and period, and the
			// total record count as text.
			fileRecords.Include(cControlHeaderCIHI_CCRS.Execute(this.FileSettings[eFileSetting.InstitutionDisplay], this.FileSettings[eFileSetting.BatchYear], this.FileSettings[eFileSetting.BatchPeriod], recordCount.ToString()));
		}
		/// <summary>
		/// Check content for batch file, adding the record line.
		/// </summary>
		/// <param name="recordID">Int64 - record ID.</param>
		/// <param name="content">DataRow - Result set, which contains batch file pre-created record strings.</param>
		/// <param name="fileRecords">cFileRecords - File records.</param>
		protected override void CheckBatchRecordLine(Int64 recordID, DataRow content, cFileRecords fileRecords)
		{
			// In verify-only mode, or for a missing row, nothing is written and CurrentRecord is
			// not advanced.
			if (cCommonMethods.ParseBoolean(this.FileSettings[eFileSetting.BatchVerifyOnly]) || content == null)
			{
				return;
			}

			this.CurrentRecord++;

			StringBuilder bufferLine = new StringBuilder();

			// The five fragments are appended in a fixed order (A, BCDEF, GHIJK, LOMNPQR, then
			// AElements2) to form one line. A database null comes back as DBNull, whose ToString
			// is empty, so it adds nothing. A column absent from the result set makes the indexer
			// throw ArgumentException.
			if (content["AElements"] != null)
			{
				bufferLine.Append(content["AElements"].ToString());
			}
			if (content["BCDEFElements"] != null)
			{
				bufferLine.Append(content["BCDEFElements"].ToString());
			}
			if (content["GHIJKElements"] != null)
			{
				bufferLine.Append(content["GHIJKElements"].ToString());
			}
			if (content["LOMNPQRElements"] != null)
			{
				bufferLine.Append(content["LOMNPQRElements"].ToString());
			}
			if (content["AElements2"] != null)
			{
				bufferLine.Append(content["AElements2"].ToString());
			}
			// Each non-null row adds exactly one line, with no separator between fragments.
			fileRecords.Include(bufferLine.ToString());
		}
		/// <summary>
		/// Persist batch record commands.
		/// </summary>
		/// <returns>CDataAccessCommands - ADO.NET commands.</returns>
		protected override ICommands BatchRecordCommands()
		{
			// The order of inclusion matters if the commands run in this order. CommandAbstract
			// selects rows whose IsFileCreate is 27090, and CommandStatusFile then changes that to
			// 27089, so moving the status update first would leave the abstract update with no
			// rows. CommandPurgeAudit reads VH_Record, VH_Visit, VH_Status and CCRS_Abstract, so
			// it must come before the purges of those tables.
			ICommands commands = new cCommands();

			commands.Include(this.CommandAbstract());
			commands.Include(this.CommandStatusCorrect());
			commands.Include(this.CommandStatusFile());
			commands.Include(this.CommandStatusFileMeds());
			commands.Include(this.CommandFileCreateHistory());
			commands.Include(this.CommandFileCreateAudit());
			commands.Include(this.CommandPurgeAudit());
			// Each purge deletes rows of one table for work-list records with Y3 'D' that are not
			// of SortType 15 or 18. The purge audit above uses the same filter, so it captures the
			// same records.
			commands.Include(this.CommandPurge("VH_Profile"));
			commands.Include(this.CommandPurge("VH_Record"));
			commands.Include(this.CommandPurge("VH_Demographic"));
			commands.Include(this.CommandPurge("VH_Visit"));
			commands.Include(this.CommandPurge("VH_Status"));
			commands.Include(this.CommandPurge("VH_FileCreateHistory"));
			commands.Include(this.CommandPurge("VH_InterchangeHistory"));
			commands.Include(this.CommandPurge("CCRS_Abstract"));
			commands.Include(this.CommandPurge("CCRS_SecAA"));
			commands.Include(this.CommandPurge("CCRS_SecAB"));
			commands.Include(this.CommandPurge("CCRS_SecAC"));
			commands.Include(this.CommandPurge("CCRS_SecAD"));
			commands.Include(this.CommandPurge("CCRS_SecA"));
			commands.Include(this.CommandPurge("CCRS_SecB"));
			commands.Include(this.CommandPurge("CCRS_SecCD"));
			commands.Include(this.CommandPurge("CCRS_SecE"));
			commands.Include(this.CommandPurge("CCRS_SecF"));
			commands.Include(this.CommandPurge("CCRS_SecG"));
			commands.Include(this.CommandPurge("CCRS_SecH"));
			commands.Include(this.CommandPurge("CCRS_SecI"));
			commands.Include(this.CommandPurge("CCRS_SecI3_Diagnosis"));
			commands.Include(this.CommandPurge("CCRS_SecJ"));
			commands.Include(this.CommandPurge("CCRS_SecK"));
			commands.Include(this.CommandPurge("CCRS_SecLO"));
			commands.Include(this.CommandPurge("CCRS_SecM"));
			commands.Include(this.CommandPurge("CCRS_SecN"));
			commands.Include(this.CommandPurge("CCRS_SecP"));
			commands.Include(this.CommandPurge("CCRS_SecQR"));
			commands.Include(this.CommandPurge("CCRS_Ancillary"));
			commands.Include(this.CommandPurge("CCRS_BasicOption"));
			commands.Include(this.CommandPurge("CCRS_Project"));
			commands.Include(this.CommandPurge("CCRS_CAPS"));
			commands.Include(this.CommandPurge("CCRS_RAPS"));
			commands.Include(this.CommandPurge("CCRS_RUGS_34"));
			commands.Include(this.CommandPurge("CCRS_RUGS_44"));
			commands.Include(this.CommandPurge("CCRS_Hobic"));
			commands.Include(this.CommandPurge("CCRS_OutcomeScale"));
			commands.Include(this.CommandPurge("CCRS_Signature"));
			commands.Include(this.CommandPurge("CCRS_SecU_Medication"));
			commands.Include(this.CommandPurge("CCRS_UserDefinedSet1"));
			commands.Include(this.CommandPurge("CCRS_UserDefinedSet2"));
			commands.Include(this.CommandPurge("CCRS_UserDefinedSet3"));
			commands.Include(this.CommandPurge("CCRS_UserDefinedSet4"));
			commands.Include(this.CommandPurge("CCRS_UserDefinedSet5"));
			// The deleted-medication purge comes last and uses a looser filter that does not
			// exclude any SortType.
			commands.Include(this.CommandPurgeMedications());
			return commands;
		}
		/// <summary>
		/// Execute Admit assessment.
		/// </summary>
		private void ExecuteAdmitAssessment()
		{
			// The procedure name is resolved from a base name and the batch year. The province
			// parameter is the first character of InstitutionDisplay, so a display value starting
			// with 4 sends "4".
			string commandText = cGetStoredProcedureNameCCRS.Execute("FC_CCRS_AD_SubmitCorrect", this.FileSettings[eFileSetting.BatchYear]);
			ICommand command = this.CreateCommand(eCommandType.StoredProcedure, commandText, 60);

			command.Parameters.Include(new cParameter("@province", ParameterDirection.Input, DbType.String, 1, cCommonMethods.Left(this.FileSettings[eFileSetting.InstitutionDisplay], 1)));
			command.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, this.FileSettings[eFileSetting.InstitutionSystem]));
			command.Parameters.Include(new cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, this.FileSettings[eFileSetting.BatchYear]));
			command.Parameters.Include(new cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 4, this.FileSettings[eFileSetting.BatchPeriod]));
			command.Parameters.Include(new cParameter("@dateFrom", ParameterDirection.Input, DbType.String, 10, this.FileSettings[eFileSetting.DateFrom]));
			command.Parameters.Include(new cParameter("@dateTo", ParameterDirection.Input, DbType.String, 10, this.FileSettings[eFileSetting.DateTo]));
			cDataAccess.GetInstance().ExecuteStatement(command);
		}
		/// <summary>
		/// Execute Update assessment.
		/// </summary>
		private void ExecuteUpdateAssessment()
		{
			// Uses the same six parameters as the admit call; only the base procedure name
			// differs.
			string commandText = cGetStoredProcedureNameCCRS.Execute("FC_CCRS_UP_SubmitCorrect", this.FileSettings[eFileSetting.BatchYear]);
			ICommand command = this.CreateCommand(eCommandType.StoredProcedure, commandText, 60);

			command.Parameters.Include(new cParameter("@province", ParameterDirection.Input, DbType.String, 1, cCommonMethods.Left(this.FileSettings[eFileSetting.InstitutionDisplay], 1)));
			command.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, this.FileSettings[eFileSetting.InstitutionSystem]));
			command.Parameters.Include(new cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, this.FileSettings[eFileSetting.BatchYear]));
			command.Parameters.Include(new cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 4, this.FileSettings[eFileSetting.BatchPeriod]));
			command.Parameters.Include(new cParameter("@dateFrom", ParameterDirection.Input, DbType.String, 10, this.FileSettings[eFileSetting.DateFrom]));
			command.Parameters.Include(new cParameter("@dateTo", ParameterDirection.Input, DbType.String, 10, this.FileSettings[eFileSetting.DateTo]));
			cDataAccess.GetInstance().ExecuteStatement(command);
		}
		/// <summary>
		/// Execute Full assessment.
		/// </summary>
		private void ExecuteFullAssessment()
		{
			// Uses the same parameter set as the other submit calls, with the FA base name.
			string commandText = cGetStoredProcedureNameCCRS.Execute("FC_CCRS_FA_SubmitCorrect", this.FileSettings[eFileSetting.BatchYear]);
			ICommand command = this.CreateCommand(eCommandType.StoredProcedure, commandText, 60);

			command.Parameters.Include(new cParameter("@province", ParameterDirection.Input, DbType.String, 1, cCommonMethods.Left(this.FileSettings[eFileSetting.InstitutionDisplay], 1)));
			command.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, this.FileSettings[eFileSetting.InstitutionSystem]));
			command.Parameters.Include(new cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, this.FileSettings[eFileSetting.BatchYear]));
			command.Parameters.Include(new cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 4, this.FileSettings[eFileSetting.BatchPeriod]));
			command.Parameters.Include(new cParameter("@dateFrom", ParameterDirection.Input, DbType.String, 10, this.FileSettings[eFileSetting.DateFrom]));
			command.Parameters.Include(new cParameter("@dateTo", ParameterDirection.Input, DbType.String, 10, this.FileSettings[eFileSetting.DateTo]));
			cDataAccess.GetInstance().ExecuteStatement(command);
		}
		/// <summary>
		/// Execute Quarterly assessment.
		/// </summary>
		private void ExecuteQuarterlyAssessment()
		{
			// Uses the same parameter set, with the QA base name.
			string commandText = cGetStoredProcedureNameCCRS.Execute("FC_CCRS_QA_SubmitCorrect", this.FileSettings[eFileSetting.BatchYear]);
			ICommand command = this.CreateCommand(eCommandType.StoredProcedure, commandText, 60);

			command.Parameters.Include(new cParameter("@province", ParameterDirection.Input, DbType.String, 1, cCommonMethods.Left(this.FileSettings[eFileSetting.InstitutionDisplay], 1)));
			command.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, this.FileSettings[eFileSetting.InstitutionSystem]));
			command.Parameters.Include(new cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, this.FileSettings[eFileSetting.BatchYear]));
			command.Parameters.Include(new cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 4, this.FileSettings[eFileSetting.BatchPeriod]));
			command.Parameters.Include(new cParameter("@dateFrom", ParameterDirection.Input, DbType.String, 10, this.FileSettings[eFileSetting.DateFrom]));
			command.Parameters.Include(new cParameter("@dateTo", ParameterDirection.Input, DbType.String, 10, this.FileSettings[eFileSetting.DateTo]));
			cDataAccess.GetInstance().ExecuteStatement(command);
		}
		/// <summary>
		/// Execute Medication assessment.
		/// </summary>
		private void ExecuteMedicationAssessment()
		{
			// Uses the same parameter set, with the MD base name; ExecuteMedicationDelete uses the
			// same family after this one.
			string commandText = cGetStoredProcedureNameCCRS.Execute("FC_CCRS_MD_SubmitCorrect", this.FileSettings[eFileSetting.BatchYear]);
			ICommand command = this.CreateCommand(eCommandType.StoredProcedure, commandText, 60);

			command.Parameters.Include(new cParameter("@province", ParameterDirection.Input, DbType.String, 1, cCommonMethods.Left(this.FileSettings[eFileSetting.InstitutionDisplay], 1)));
			command.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, this.FileSettings[eFileSetting.InstitutionSystem]));
			command.Parameters.Include(new cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, this.FileSettings[eFileSetting.BatchYear]));
			command.Parameters.Include(new cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 4, this.FileSettings[eFileSetting.BatchPeriod]));
			command.Parameters.Include(new cParameter("@dateFrom", ParameterDirection.Input, DbType.String, 10, this.FileSettings[eFileSetting.DateFrom]));
			command.Parameters.Include(new cParameter("@dateTo", ParameterDirection.Input, DbType.String, 10, this.FileSettings[eFileSetting.DateTo]));
			cDataAccess.GetInstance().ExecuteStatement(command);
		}
		/// <summary>
		/// Execute Medication delete assessments.
		/// </summary>
		private void ExecuteMedicationDelete()
		{
			// Uses the same parameter set but a delete procedure, and it runs between the
			// medication submit and the discharge submit.
			string commandText = cGetStoredProcedureNameCCRS.Execute("FC_CCRS_MD_Delete", this.FileSettings[eFileSetting.BatchYear]);
			ICommand command = this.CreateCommand(eCommandType.StoredProcedure, commandText, 60);

			command.Parameters.Include(new cParameter("@province", ParameterDirection.Input, DbType.String, 1, cCommonMethods.Left(this.FileSettings[eFileSetting.InstitutionDisplay], 1)));
			command.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, this.FileSettings[eFileSetting.InstitutionSystem]));
			command.Parameters.Include(new cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, this.FileSettings[eFileSetting.BatchYear]));
			command.Parameters.Include(new cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 4, this.FileSettings[eFileSetting.BatchPeriod]));
			command.Parameters.Include(new cParameter("@dateFrom", ParameterDirection.Input, DbType.String, 10, this.FileSettings[eFileSetting.DateFrom]));
			command.Parameters.Include(new cParameter("@dateTo", ParameterDirection.Input, DbType.String, 10, this.FileSettings[eFileSetting.DateTo]));
			cDataAccess.GetInstance().ExecuteStatement(command);
		}
		/// <summary>
		/// Execute Discharge assessment.
		/// </summary>
		private void ExecuteDischargeAssessment()
		{
			// The discharge submit is the last of the seven calls before the file rows are read.
			string commandText = cGetStoredProcedureNameCCRS.Execute("FC_CCRS_DC_SubmitCorrect", this.FileSettings[eFileSetting.BatchYear]);
			ICommand command = this.CreateCommand(eCommandType.StoredProcedure, commandText, 60);

			command.Parameters.Include(new cParameter("@province", ParameterDirection.Input, DbType.String, 1, cCommonMethods.Left(this.FileSettings[eFileSetting.InstitutionDisplay], 1)));
			command.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, this.FileSettings[eFileSetting.InstitutionSystem]));
			command.Parameters.Include(new cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, this.FileSettings[eFileSetting.BatchYear]));
			command.Parameters.Include(new cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 4, this.FileSettings[eFileSetting.BatchPeriod]));
			command.Parameters.Include(new cParameter("@dateFrom", ParameterDirection.Input, DbType.String, 10, this.FileSettings[eFileSetting.DateFrom]));
			command.Parameters.Include(new cParameter("@dateTo", ParameterDirection.Input, DbType.String, 10, this.FileSettings[eFileSetting.DateTo]));
			cDataAccess.GetInstance().ExecuteStatement(command);
		}
		/// <summary>
		/// Institution number formatted as an integer literal.
		/// </summary>
		/// <returns>String - Institution number.</returns>
		private string InstitutionNumberLiteral()
		{
			// Parses the setting as an invariant-culture integer after trimming, then formats it
			// back, so the SQL receives plain digits. For example, " 0042 " becomes "42".
			// Non-numeric text throws FormatException, a value beyond Int32 throws
			// OverflowException, and a null setting fails at Trim.
			return Int32.Parse(this.FileSettings[eFileSetting.InstitutionSystem].Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
		}
		/// <summary>
		/// Adds the institution and batch parameters to a command.
		/// </summary>
		/// <param name="command">ICommand - Command.</param>
		private void IncludeBatchParameters(ICommand command)
		{
			// These names must match the @institution, @batchYear and @batchPeriod tokens written
			// into the SQL text of each command built below.
			command.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, this.FileSettings[eFileSetting.InstitutionSystem]));
			command.Parameters.Include(new cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, this.FileSettings[eFileSetting.BatchYear]));
			command.Parameters.Include(new cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 4, this.FileSettings[eFileSetting.BatchPeriod]));
		}
		/// <summary>
		/// Create command - CCRS_Abstract.
		/// </summary>
		/// <returns>CDataAccessCommand</returns>
		private ICommand CommandAbstract()
		{
			StringBuilder sql = new StringBuilder();

			// Copies the year and the BatchPeriodID from the work list into the abstract, while
			// the filter below matches the work list's BatchPeriod column against @batchPeriod.
			sql.Append(" update a set a.BatchYear = l.BatchYear, a.BatchPeriod = l.BatchPeriodID ");
			sql.Append(" from CCRS_Abstract a inner join W3_FileCreateListCCRS l on a.RecordID = l.RecordID ");
			sql.Append(" inner join [VH_Status] s on a.RecordID = s.RecordID ");
			sql.Append(" where s.IsFileCreate = 27090 and l.InstitutionNumber = @institution and l.BatchYear = @batchYear and l.BatchPeriod = @batchPeriod");

			ICommand command = this.CreateCommand(eCommandType.TextStatement, sql.ToString(), 60);
			this.IncludeBatchParameters(command);
			return command;
		}
		/// <summary>
		/// Create command - Record status.
		/// </summary>
		/// <returns>CDataAccessCommand</returns>
		private ICommand CommandStatusCorrect()
		{
			StringBuilder sql = new StringBuilder();

			// Moves records from correction status 27092 to 27093 and sets IsComplete to 27088.
			// FileCreateDate is stored as yyyy/mm/dd text (style 111).
			sql.Append(" update s set s.IsCorrect = 27093, s.IsComplete = 27088, s.FileCreateDate = convert(varchar(10), GETDATE(), 111) ");
			sql.Append(" from [VH_Status] s inner join W3_FileCreateListCCRS l on s.RecordID = l.RecordID ");
			sql.Append(" where s.IsCorrect = 27092 and l.InstitutionNumber = @institution and l.BatchYear = @batchYear and l.BatchPeriod = @batchPeriod");

			ICommand command = this.CreateCommand(eCommandType.TextStatement, sql.ToString(), 60);
			this.IncludeBatchParameters(command);
			return command;
		}
		/// <summary>
		/// Create command - Record status.
		/// </summary>
		/// <returns>CDataAccessCommand</returns>
		private ICommand CommandStatusFile()
		{
			StringBuilder sql = new StringBuilder();

			// Moves records from 27090 to 27089. Because it changes the same value it filters on,
			// repeating it in the same batch touches no further rows.
			sql.Append(" update s set s.IsFileCreate = 27089, s.IsComplete = 27088, s.FileCreateDate = convert(varchar(10), GETDATE(), 111) ");
			sql.Append(" from [VH_Status] s inner join W3_FileCreateListCCRS l on s.RecordID = l.RecordID ");
			sql.Append(" where s.IsFileCreate = 27090 and l.InstitutionNumber = @institution and l.BatchYear = @batchYear and l.BatchPeriod = @batchPeriod");

			ICommand command = this.CreateCommand(eCommandType.TextStatement, sql.ToString(), 60);
			this.IncludeBatchParameters(command);
			return command;
		}
		/// <summary>
		/// Create command - CCRS_SecU_Medication.
		/// </summary>
		/// <returns>CDataAccessCommand</returns>
		private ICommand CommandStatusFileMeds()
		{
			StringBuilder sql = new StringBuilder();

			// Flags every medication row of every record in the work list, with no status
			// condition.
			sql.Append(" update s set s.IsFile = 1 ");
			sql.Append(" from [CCRS_SecU_Medication] s inner join W3_FileCreateListCCRS l on s.RecordID = l.RecordID ");
			sql.Append(" where l.InstitutionNumber = @institution and l.BatchYear = @batchYear and l.BatchPeriod = @batchPeriod");

			ICommand command = this.CreateCommand(eCommandType.TextStatement, sql.ToString(), 60);
			this.IncludeBatchParameters(command);
			return command;
		}
		/// <summary>
		/// Create command - FC History.
		/// </summary>
		/// <returns>CDataAccessCommand</returns>
		private ICommand CommandFileCreateHistory()
		{
			StringBuilder sql = new StringBuilder();

			sql.Append(" insert into [VH_FileCreateHistory] ([RecordID],[Type],[ProcessDate],[ProcessTime],[UserID]) ");
			// Adds one history row per work-list record, of type 200. Style 111 gives yyyy/mm/dd,
			// and style 14 cut to five characters gives hh:mm. The user ID is concatenated into
			// the text rather than passed as a parameter.
			sql.Append(" select [RecordID], 200, convert(varchar(10), GETDATE(), 111), convert(varchar(5), GETDATE(), 14), " + this.CoreController.CoreControlDetail.User.UserID);
			sql.Append(" from W3_FileCreateListCCRS where InstitutionNumber = @institution and BatchYear = @batchYear and BatchPeriod = @batchPeriod");

			ICommand command = this.CreateCommand(eCommandType.TextStatement, sql.ToString(), 60);
			this.IncludeBatchParameters(command);
			return command;
		}
		/// <summary>
		/// Create command - FC Audit.
		/// </summary>
		/// <returns>CDataAccessCommand</returns>
		private ICommand CommandFileCreateAudit()
		{
			StringBuilder sql = new StringBuilder();

			// A new GUID is generated each time this command is built, so each call to
			// BatchRecordCommands produces a distinct audit ID. @province receives the whole
			// InstitutionDisplay value, not the single character the stored procedures get.
			// CareType and FileName are written as empty strings.
			sql.Append("insert into	AUD_FileCreate ([AuditID],[AppType],[FileType],[CareType],[IsReSet],[InstSystem],[InstNumber],[BatchYear],[BatchPeriod],[DateFrom],[DateTo],[FileName],[CreateDate],[CoderNumber]) values('" + Guid.NewGuid() + "'," + 200000 + "," + 200 + ",''," + 0 + ",@institution,@province,@batchYear,@batchPeriod,@dateFrom,@dateTo" + ",''" + ",getdate(), " + this.CoreController.CoreControlDetail.User.UserID + ")");

			ICommand command = this.CreateCommand(eCommandType.TextStatement, sql.ToString(), 60);
			this.IncludeBatchParameters(command);
			command.Parameters.Include(new cParameter("@province", ParameterDirection.Input, DbType.String, 0, this.FileSettings[eFileSetting.InstitutionDisplay]));
			command.Parameters.Include(new cParameter("@dateFrom", ParameterDirection.Input, DbType.String, 10, this.FileSettings[eFileSetting.DateFrom]));
			command.Parameters.Include(new cParameter("@dateTo", ParameterDirection.Input, DbType.String, 10, this.FileSettings[eFileSetting.DateTo]));
			return command;
		}
		/// <summary>
		/// Create command - Purge Audit.
		/// </summary>
		/// <returns>CDataAccessCommand</returns>
		private ICommand CommandPurgeAudit()
		{
			StringBuilder sql = new StringBuilder();

			sql.Append(" insert into [AUD_Purge] ");
			sql.Append(" ([ModuleType],[AppID],[RecordID],[InstitutionNumber],[ChartNumber],[FullName],[EncounterNumber],[EncounterSequence],[VisitDate],[VisitTime] ");
			sql.Append(" ,[DeleteUserID],[DeleteCoder],[DeleteDate],[DeleteTime],[PurgeUserID],[PurgeCoder],[PurgeDate],[PurgeTime] ");
			sql.Append(" ,[CIHIDateSent],[BatchYear],[BatchPeriod],[BatchNumber],[AbstractNumber],[IsComplete],[IsValid],[IsFileCreate],[IsFileCorrect],[DeleteReason],UniversalEpisodeIdentifier) ");
			// Snapshots each record about to be purged, including names, visit, status lookups and
			// the last operation-5 audit entry, before the purge commands delete those rows.
			sql.Append(" select 200000, r.AppID, r.RecordID, i.ValidateCode, c.ChartNumber ");
			sql.Append(" , ISNULL(d.LastName, '') + ', ' + ISNULL(d.FirstName, '') + ' ' + ISNULL(d.MiddleName, ''), v.EncounterNumber ");
			// Left-pads the encounter sequence with zeros to three characters: 7 becomes "  7" and
			// then "007", and a null becomes "0" and then "000".
			sql.Append(" , REPLACE(SPACE(3 - LEN(ISNULL(CONVERT(VARCHAR(3), v.EncounterSequence), 0))) + ISNULL(CONVERT(VARCHAR(3), EncounterSequence), 0), ' ', '0') ");
			sql.Append(" , v.VisitDate, v.VisitTime, 0, u.UserDescription, convert(varchar(10), aud.OperationTime, 111), convert(varchar(5), aud.OperationTime, 14) ");
			sql.Append(" , " + this.CoreController.CoreControlDetail.User.UserID + " , @userName");
			sql.Append(" , convert(varchar(10), getdate(), 111), convert(varchar(5), getdate(), 14)");
			sql.Append(" , s.FileCreateDate, a.BatchYear, lu1.ValidateCode, 0, 0, lu2.ValidateCode, lu3.ValidateCode, lu4.ValidateCode, lu5.ValidateCode ");
			sql.Append(" , isnull(r.DeleteReason, ''), r.UniversalEpisodeIdentifier");
			// Takes the latest OperationTime per record among operation-5 audit rows. Because this
			// subquery is inner-joined, a work-list record with no such audit row gets no
			// purge-audit entry, even though the purges below still delete it.
			sql.Append(" from (select  RecordID, MAX(OperationTime) as MaxTime from AUD_OperationAudit with(nolock) where ModuleType = 200000 and Operation = 5 group by RecordID) ag ");
			sql.Append(" inner join [W3_FileCreateListCCRS] l on l.RecordID = ag.RecordID  ");
			sql.Append(" inner join VH_Record r with(nolock)on r.RecordID = l.RecordID ");
			sql.Append(" left join VH_Visit v  with(nolock) on r.RecordID = v.RecordID ");
			sql.Append(" left join VH_Demographic d  with(nolock) on r.RecordID = d.RecordID ");
			sql.Append(" left join VH_Status s  with(nolock) on r.RecordID = s.RecordID ");
			// Joining on the maximum time picks the latest audit row. If two rows share that time,
			// the record produces two audit entries.
			sql.Append(" left join AUD_OperationAudit aud  with(nolock) on r.RecordID = aud.RecordID and aud.OperationTime = ag.MaxTime ");
			sql.Append(" left outer join CCRS_Abstract a  with(nolock) on r.RecordID = a.RecordID ");
			sql.Append(" left outer join HOSP_LookUp h with(nolock) on h.RecordID = ISNULL(r.HospitalID, 0) ");
			sql.Append(" left outer join INST_LookUp i with(nolock) on i.RecordID = ISNULL(v.InstitutionNumber, 0) ");
			sql.Append(" left outer join CPI_Record c with(nolock) on c.RecordID = ISNULL(r.PatientID, 0) ");
			sql.Append(" left outer join LU_LookUps lu1 with(nolock) on lu1.RecordID = ISNULL(a.BatchPeriod, 0) ");
			sql.Append(" left outer join LU_LookUps lu2 with(nolock) on lu2.RecordID = ISNULL(s.IsComplete, 0) ");
			sql.Append(" left outer join LU_LookUps lu3 with(nolock) on lu3.RecordID = ISNULL(s.IsValid, 0) ");
			sql.Append(" left outer join LU_LookUps lu4 with(nolock) on lu4.RecordID = ISNULL(s.IsFileCreate, 0) ");
			sql.Append(" left outer join LU_LookUps lu5 with(nolock) on lu5.RecordID = ISNULL(s.IsCorrect, 0) ");
			sql.Append(" left outer join USER_Profile u with(nolock) on u.RecordID = aud.UserID ");
			sql.Append(" where l.Y3 = 'D' and l.SortType <> 15 and l.SortType <> 18 ");
			sql.Append(" and l.InstitutionNumber = @institution and l.BatchYear = @batchYear and l.BatchPeriod = @batchPeriod");

			ICommand command = this.CreateCommand(eCommandType.TextStatement, sql.ToString(), 60);
			this.IncludeBatchParameters(command);
			// Sets @userName, the purging user's name, which is written next to the concatenated
			// user ID.
			command.Parameters.Include(new cParameter("@userName", ParameterDirection.Input, DbType.String, 0, this.CoreController.CoreControlDetail.User.UserName));
			return command;
		}
		/// <summary>
		/// Create command - Purge.
		/// </summary>
		/// <param name="tableName">String - Table name.</param>
		/// <returns>CDataAccessCommand</returns>
		private ICommand CommandPurge(string tableName)
		{
			StringBuilder sql = new StringBuilder();

			// The table name is concatenated into the SQL, and the only callers pass fixed names
			// from BatchRecordCommands. Each table is matched to the work list by RecordID.
			sql.Append(" delete d from " + tableName + " d inner join W3_FileCreateListCCRS l on d.RecordID = l.RecordID  ");
			sql.Append(" where l.Y3 = 'D' and l.SortType <> 15 and l.SortType <> 18 ");
			sql.Append(" and l.InstitutionNumber = @institution and l.BatchYear = @batchYear and l.BatchPeriod = @batchPeriod");

			ICommand command = this.CreateCommand(eCommandType.TextStatement, sql.ToString(), 60);
			this.IncludeBatchParameters(command);
			return command;
		}
		/// <summary>
		/// Create command - Purge deleted medications.
		/// </summary>
		/// <returns>CDataAccessCommand</returns>
		private ICommand CommandPurgeMedications()
		{
			StringBuilder sql = new StringBuilder();

			// Unlike CommandPurge, this delete does not exclude SortType 15 or 18, so it removes
			// deleted-medication rows for every Y3 'D' record in the batch.
			sql.Append(" delete d from CCRS_SecU_MedicationDeleted d inner join W3_FileCreateListCCRS l on d.RecordID = l.RecordID ");
			sql.Append(" where l.Y3 = 'D' ");
			sql.Append(" and l.InstitutionNumber = @institution and l.BatchYear = @batchYear and l.BatchPeriod = @batchPeriod");

			ICommand command = this.CreateCommand(eCommandType.TextStatement, sql.ToString(), 60);
			this.IncludeBatchParameters(command);
			return command;
		}
	} //End of class cFileLayoutCIHI_CCRS.
} //End of namespace.
