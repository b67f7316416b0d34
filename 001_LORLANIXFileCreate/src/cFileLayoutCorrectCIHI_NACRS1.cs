/*
 * Builds the correction version of a NACRS L1 batch file by overriding the hooks of cFileLayout
 * with SQL text, a stored procedure call and per-row line assembly. The record-list and
 * verify-count queries share one filter set: records flagged for correction and file creation, ED
 * care group, the chosen institution and an admit-date range, plus an optional diagnosis-based
 * care type filter. File content comes from a stored procedure whose name depends on the batch
 * year, and each returned row is joined into one output line. Four follow-up commands then mark
 * the listed records as sent, update their assessment, and write history and audit rows. Every
 * method reads its inputs from the shared FileSettings values.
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
	/// Correction layout for NACRS L1; the base constructor receives
	/// eFileLayoutType.NACRS1_CIHI_Correct, while the SQL in this class uses 136 as its layout code
	/// for the record list, history and audit.
	/// </summary>
	public class cFileLayoutCorrectCIHI_NACRS1 : cFileLayout
	{
		//--------------------
		// Class Constructors
		//--------------------
		internal cFileLayoutCorrectCIHI_NACRS1(eFileCreateType fileCreateType, ICoreController coreController, IModule module, IFileSettings fileSettings) : base(eFileLayoutType.NACRS1_CIHI_Correct, fileCreateType, coreController, module, fileSettings)
		{
			// Element definitions are chosen by batch year, so FileSettings must already hold
			// BatchYear when the base constructor returns.
			FileElements = cFileElementsCIHI_NACRS1.Execute(FileSettings[eFileSetting.BatchYear]);
		}

		//-------------------
		// Class Procedures
		//-------------------
		protected override void SetFileSummary()
		{
			// The pre-summary reports every record found for the batch; the post-summary reports
			// only the records that passed the verify count.
			PreFileSummary = "NACRS L1 (correction): total records in batch: " + TotalRecordCount.ToString();
			PostFileSummary = "NACRS L1 (correction): final valid records in batch file: " + VerifyRecordCount.ToString();
		}

		/// <summary>
		/// Gives no DataSet here; the record list is described by the SQL from
		/// GetBatchRecordListSQL.
		/// </summary>
		protected override DataSet GetBatchRecordList()
		{
			return null;
		}

		/// <summary>
		/// Builds the record list: one row per RecordID with validity codes folded to 0, 3 or 4,
		/// ordered by visit date and then chart number.
		/// </summary>
		protected override string GetBatchRecordListSQL()
		{
			StringBuilder _sqlStatement = new StringBuilder();

			_sqlStatement.Append(" select r.RecordID ");
			// A null IsValid is replaced by 3983, which matches no branch and so gives 3. For
			// example, 3981 gives 0, 3982 gives 4, and any unlisted code gives 3.
			_sqlStatement.Append(" ,(case isnull(s.IsValid, 3983) when 3981 then 0 when 3984 then 0 when 3985 then 0 when 3986 then 0 when 3982 then 4 when 3987 then 4 when 4007 then 4 else 3 end) as IsValid");
			// The same folding for the custom check: null becomes 3990 and falls to 3, 3988 or
			// 4010 gives 0, and 3989 gives 4.
			_sqlStatement.Append(" ,(case isnull(s.IsCustomValid, 3990) when 3988 then 0 when 4010 then 0 when 3989 then 4 else 3 end) as IsCustomValid");
			// Inner joins drop any record that lacks a status row, a visit row or a patient row
			// matched through PatientID.
			_sqlStatement.Append(" from VH_Record r with (nolock) inner join VH_Status s with (nolock) on r.RecordID = s.RecordID inner join VH_Visit v with (nolock) on r.RecordID = v.RecordID inner join CPI_Record c with (nolock) on r.PatientID = c.RecordID ");
			// Left join, but the AmCareGroup = 'ED' test further down removes rows with no
			// matching MIS code anyway.
			_sqlStatement.Append(" left join LU_MISCodes m with (nolock) on v.MISCode = m.RecordID ");
			// Profile and deleted records are left out, and a null flag counts the same as 0.
			_sqlStatement.Append(" where (r.IsProfile is null or r.IsProfile = 0) and r.AppType = 30000 ");
			_sqlStatement.Append(" and (r.IsDelete is null or r.IsDelete = 0) ");
			// Only records whose status is IsCorrect 4015 and IsFileCreate 4003 are picked;
			// CommandStatus later sets IsCorrect to 4016, so the same records are not picked
			// again.
			_sqlStatement.Append(" and s.IsCorrect = 4015 ");
			_sqlStatement.Append(" and s.IsFileCreate = 4003 ");
			_sqlStatement.Append(" and (s.IsLiteSubmit is null or s.IsLiteSubmit in (0, 4552)) ");
			_sqlStatement.Append(" and m.AmCareGroup = 'ED' ");
			// ParseInteger turns the institution setting into a bare number in the SQL text, while
			// the dates below are passed through FormatVarchar.
			_sqlStatement.Append(" and v.InstitutionNumber = " + cCommonMethods.ParseInteger(FileSettings[eFileSetting.InstitutionSystem]));
			// SQL between includes both ends, so visits admitted on DateFrom and on DateTo are
			// both kept.
			_sqlStatement.Append(" and v.AdmitDate between " + cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateFrom]) + " and " + cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateTo]));
			// The care type adds a diagnosis filter only for "B-E-O" or "B-C19"; any other value
			// leaves the base filters alone.
			if (FileSettings[eFileSetting.CareType] == "B-E-O")
			{
				// The subquery repeats the outer filters on its own aliases and ties back to the
				// outer row at the end, so a record is kept when at least one of its diagnoses
				// matches.
				_sqlStatement.Append(" and exists (select er.RecordID ");
				_sqlStatement.Append(" from VH_Record er with (nolock) inner join VH_Status es with (nolock) on er.RecordID = es.RecordID inner join VH_Visit ev with (nolock) on er.RecordID = ev.RecordID ");
				_sqlStatement.Append(" left join LU_MISCodes em with (nolock) on ev.MISCode = em.RecordID ");
				_sqlStatement.Append(" left join NACRS_Diagnosis dg with (nolock) on dg.RecordID = er.RecordID ");
				_sqlStatement.Append(" left join ICD_Diagnosis10 icd with (nolock) on dg.Code = icd.RecordID ");
				_sqlStatement.Append(" left join LU_LookUps lup with (nolock) on dg.Prefix = lup.RecordID ");
				_sqlStatement.Append(" where (er.IsProfile is null or er.IsProfile = 0) and r.AppType = 30000 ");
				_sqlStatement.Append(" and (er.IsDelete is null or er.IsDelete = 0) ");
				_sqlStatement.Append(" and es.IsCorrect = 4015 ");
				_sqlStatement.Append(" and es.IsFileCreate = 4003 ");
				_sqlStatement.Append(" and (es.IsLiteSubmit is null or es.IsLiteSubmit in (0, 4552)) ");
				_sqlStatement.Append(" and em.AmCareGroup = 'ED' ");
				_sqlStatement.Append(" and ev.InstitutionNumber = " + cCommonMethods.ParseInteger(FileSettings[eFileSetting.InstitutionSystem]));
				_sqlStatement.Append(" and ev.AdmitDate between " + cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateFrom]) + " and " + cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateTo]));
				// Only the first four characters of the ICD-10 ValidateCode are compared, so any
				// longer code that starts with one of these six prefixes matches.
				_sqlStatement.Append(" and left(icd.ValidateCode, 4) in ('T400', 'T401', 'T402', 'T403', 'T404', 'T406') ");
				// Batch years before 2020 also reject diagnoses whose prefix lookup is 'Q'. For
				// example, 2019 adds this test and 2020 does not. A null prefix still passes.
				if (cCommonMethods.ParseInteger(FileSettings[eFileSetting.BatchYear]) < 2020)
				{
					_sqlStatement.Append(" and (lup.ValidateCode is null or lup.ValidateCode <> 'Q')  ");
				}
				// Ties the exists subquery to the outer record, which makes it a per-record test.
				_sqlStatement.Append(" and r.RecordID = er.RecordID) ");
			}
			else if (FileSettings[eFileSetting.CareType] == "B-C19")
			{
				_sqlStatement.Append(" and m.AmCareGroup = 'ED' ");
				_sqlStatement.Append(" and exists (select er.RecordID ");
				_sqlStatement.Append(" from VH_Record er with (nolock) inner join VH_Status es with (nolock) on er.RecordID = es.RecordID inner join VH_Visit ev with (nolock) on er.RecordID = ev.RecordID ");
				_sqlStatement.Append(" left join LU_MISCodes em with (nolock) on ev.MISCode = em.RecordID ");
				_sqlStatement.Append(" left join NACRS_Diagnosis dg with (nolock) on dg.RecordID = er.RecordID ");
				_sqlStatement.Append(" left join ICD_Diagnosis10 icd with (nolock) on dg.Code = icd.RecordID ");
				_sqlStatement.Append(" left join LU_LookUps lup with (nolock) on dg.Prefix = lup.RecordID ");
				_sqlStatement.Append(" where (er.IsProfile is null or er.IsProfile = 0) and r.AppType = 30000 ");
				_sqlStatement.Append(" and (er.IsDelete is null or er.IsDelete = 0) ");
				_sqlStatement.Append(" and es.IsCorrect = 4015 ");
				_sqlStatement.Append(" and es.IsFileCreate = 4003 ");
				_sqlStatement.Append(" and (es.IsLiteSubmit is null or es.IsLiteSubmit in (0, 4552)) ");
				_sqlStatement.Append(" and em.AmCareGroup = 'ED' ");
				_sqlStatement.Append(" and ev.InstitutionNumber = " + cCommonMethods.ParseInteger(FileSettings[eFileSetting.InstitutionSystem]));
				_sqlStatement.Append(" and ev.AdmitDate between " + cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateFrom]) + " and " + cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateTo]));
				_sqlStatement.Append(" and left(icd.ValidateCode, 4) in ('U071', 'U072') ");
				_sqlStatement.Append(" and r.RecordID = er.RecordID) ");
			}
			// Sorting on visit date and then chart number keeps the output order stable across
			// runs.
			_sqlStatement.Append(" order by v.VisitDate, c.ChartNumber ");
			return _sqlStatement.ToString();
		}

		/// <summary>
		/// Counts the records that belong in the final file, using the same filters as the record
		/// list.
		/// </summary>
		protected override string GetBatchVerifyCountSQL()
		{
			// When AllowErrorFile is "1", no verify SQL is returned at all, as an empty string.
			if (FileSettings[eFileSetting.AllowErrorFile] == "1")
			{
				return "";
			}
			else
			{
				StringBuilder _sqlStatement = new StringBuilder();

				_sqlStatement.Append(" select count(v.RecordID) ");
				_sqlStatement.Append(" from VH_Record r with (nolock) inner join VH_Status s with (nolock) on r.RecordID = s.RecordID inner join VH_Visit v with (nolock) on r.RecordID = v.RecordID inner join CPI_Record c with (nolock) on r.PatientID = c.RecordID ");
				_sqlStatement.Append(" left join LU_MISCodes m with (nolock) on v.MISCode = m.RecordID ");
				_sqlStatement.Append(" where (r.IsProfile is null or r.IsProfile = 0) and r.AppType = 30000 ");
				_sqlStatement.Append(" and (r.IsDelete is null or r.IsDelete = 0) ");
				_sqlStatement.Append(" and s.IsCorrect = 4015 ");
				_sqlStatement.Append(" and s.IsFileCreate = 4003 ");
				_sqlStatement.Append(" and (s.IsLiteSubmit is null or s.IsLiteSubmit in (0, 4552)) ");
				_sqlStatement.Append(" and m.AmCareGroup = 'ED' ");
				_sqlStatement.Append(" and v.InstitutionNumber = " + cCommonMethods.ParseInteger(FileSettings[eFileSetting.InstitutionSystem]));
				_sqlStatement.Append(" and v.AdmitDate between " + cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateFrom]) + " and " + cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateTo]));
				if (FileSettings[eFileSetting.CareType] == "B-E-O")
				{
					_sqlStatement.Append(" and exists (select er.RecordID ");
					_sqlStatement.Append(" from VH_Record er with (nolock) inner join VH_Status es with (nolock) on er.RecordID = es.RecordID inner join VH_Visit ev with (nolock) on er.RecordID = ev.RecordID ");
					_sqlStatement.Append(" left join LU_MISCodes em with (nolock) on ev.MISCode = em.RecordID ");
					_sqlStatement.Append(" left join NACRS_Diagnosis dg with (nolock) on dg.RecordID = er.RecordID ");
					_sqlStatement.Append(" left join ICD_Diagnosis10 icd with (nolock) on dg.Code = icd.RecordID ");
					_sqlStatement.Append(" left join LU_LookUps lup with (nolock) on dg.Prefix = lup.RecordID ");
					_sqlStatement.Append(" where (er.IsProfile is null or er.IsProfile = 0) and r.AppType = 30000 ");
					_sqlStatement.Append(" and (er.IsDelete is null or er.IsDelete = 0) ");
					_sqlStatement.Append(" and es.IsCorrect = 4015 ");
					_sqlStatement.Append(" and es.IsFileCreate = 4003 ");
					_sqlStatement.Append(" and (es.IsLiteSubmit is null or es.IsLiteSubmit in (0, 4552)) ");
					_sqlStatement.Append(" and em.AmCareGroup = 'ED' ");
					_sqlStatement.Append(" and ev.InstitutionNumber = " + cCommonMethods.ParseInteger(FileSettings[eFileSetting.InstitutionSystem]));
					_sqlStatement.Append(" and ev.AdmitDate between " + cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateFrom]) + " and " + cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateTo]));
					_sqlStatement.Append(" and left(icd.ValidateCode, 4) in ('T400', 'T401', 'T402', 'T403', 'T404', 'T406') ");
					if (cCommonMethods.ParseInteger(FileSettings[eFileSetting.BatchYear]) < 2020)
					{
						_sqlStatement.Append(" and (lup.ValidateCode is null or lup.ValidateCode <> 'Q')  ");
					}
					_sqlStatement.Append(" and r.RecordID = er.RecordID) ");
				}
				else if (FileSettings[eFileSetting.CareType] == "B-C19")
				{
					_sqlStatement.Append(" and m.AmCareGroup = 'ED' ");
					_sqlStatement.Append(" and exists (select er.RecordID ");
					_sqlStatement.Append(" from VH_Record er with (nolock) inner join VH_Status es with (nolock) on er.RecordID = es.RecordID inner join VH_Visit ev with (nolock) on er.RecordID = ev.RecordID ");
					_sqlStatement.Append(" left join LU_MISCodes em with (nolock) on ev.MISCode = em.RecordID ");
					_sqlStatement.Append(" left join NACRS_Diagnosis dg with (nolock) on dg.RecordID = er.RecordID ");
					_sqlStatement.Append(" left join ICD_Diagnosis10 icd with (nolock) on dg.Code = icd.RecordID ");
					_sqlStatement.Append(" left join LU_LookUps lup with (nolock) on dg.Prefix = lup.RecordID ");
					_sqlStatement.Append(" where (er.IsProfile is null or er.IsProfile = 0) and r.AppType = 30000 ");
					_sqlStatement.Append(" and (er.IsDelete is null or er.IsDelete = 0) ");
					_sqlStatement.Append(" and es.IsCorrect = 4015 ");
					_sqlStatement.Append(" and es.IsFileCreate = 4003 ");
					_sqlStatement.Append(" and (es.IsLiteSubmit is null or es.IsLiteSubmit in (0, 4552)) ");
					_sqlStatement.Append(" and em.AmCareGroup = 'ED' ");
					_sqlStatement.Append(" and ev.InstitutionNumber = " + cCommonMethods.ParseInteger(FileSettings[eFileSetting.InstitutionSystem]));
					_sqlStatement.Append(" and ev.AdmitDate between " + cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateFrom]) + " and " + cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateTo]));
					_sqlStatement.Append(" and left(icd.ValidateCode, 4) in ('U071', 'U072') ");
					_sqlStatement.Append(" and r.RecordID = er.RecordID) ");
				}
				// Removes the four IsValid codes that the record list folds to 0; a null IsValid
				// is still counted, matching the list, where null folds to 3.
				_sqlStatement.Append(" and (s.IsValid is null or s.IsValid not in (3981, 3984, 3985, 3986)) ");
				return _sqlStatement.ToString();
			}
		}

		/// <summary>
		/// This layout has no grouper count, so the SQL is an empty string.
		/// </summary>
		protected override string GetBatchGrouperCountSQL()
		{
			return "";
		}

		/// <summary>
		/// Runs the year-specific correction stored procedure and returns its result set, which
		/// holds the element columns that CheckBatchRecordLine reads.
		/// </summary>
		protected override DataSet GetBatchFileContent()
		{
			string _LORLANIXCoder = "0";
			// The coder flag is sent as the string "0" or "1" inside an Int32 parameter.
			if (Module.CoreController.CoreControlDetail.User.IsLORLANIXCoder == true) { _LORLANIXCoder = "1"; }

			// The procedure name is built from the "FC_NACRS1_Correct" prefix and the batch year,
			// so each year can map to its own procedure.
			string _storedProcedureName = cGetStoredProcedureNameNACRS.Execute("FC_NACRS1_Correct", FileSettings[eFileSetting.BatchYear]);
			ICommand _command = CreateCommand(eCommandType.StoredProcedure, _storedProcedureName, 60);
			// The province is the first character of the display form of the institution, not of
			// the system number.
			_command.Parameters.Include(new cParameter("@province", ParameterDirection.Input, DbType.String, 1, cCommonMethods.Left(FileSettings[eFileSetting.InstitutionDisplay], 1)));
			// Size 0 is given for the Int32 parameters, and the string setting is passed as the
			// value.
			_command.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, FileSettings[eFileSetting.InstitutionSystem]));
			_command.Parameters.Include(new cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, FileSettings[eFileSetting.BatchYear]));
			_command.Parameters.Include(new cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 2, FileSettings[eFileSetting.BatchPeriod]));
			_command.Parameters.Include(new cParameter("@dateFrom", ParameterDirection.Input, DbType.String, 10, FileSettings[eFileSetting.DateFrom]));
			_command.Parameters.Include(new cParameter("@dateTo", ParameterDirection.Input, DbType.String, 10, FileSettings[eFileSetting.DateTo]));
			_command.Parameters.Include(new cParameter("@careType", ParameterDirection.Input, DbType.String, 10, FileSettings[eFileSetting.CareType]));
			_command.Parameters.Include(new cParameter("@LORLANIXCoder", ParameterDirection.Input, DbType.Int32, 0, _LORLANIXCoder));
			return cDataAccess.GetInstance().RetrieveStatement(_command);
		}

		/// <summary>
		/// This layout writes no file header, so the hook returns without adding anything.
		/// </summary>
		protected override void PreProcessFileHeader(cFileRecords fileRecords, int recordCount)
		{
			return;
		}

		/// <summary>
		/// Adds one output line for each content row, unless the batch is run for verification
		/// only.
		/// </summary>
		protected override void CheckBatchRecordLine(long recordID, DataRow content, cFileRecords fileRecords)
		{
			// In verify-only mode no line is added to fileRecords, so only the counts are
			// produced.
			if (cCommonMethods.ParseBoolean(FileSettings[eFileSetting.BatchVerifyOnly]) == true) { return; }

			StringBuilder _tempContent = new StringBuilder();
			// The element columns are concatenated in a fixed order with no separators, so the
			// order here sets each field's position in the line.
			_tempContent.Append(content["ControlElements"].ToString());
			_tempContent.Append(content["DemographicElements"].ToString());
			_tempContent.Append(content["AdmissionElements"].ToString());
			_tempContent.Append(content["DischargeElements"].ToString());
			_tempContent.Append(content["ProviderElements"].ToString());
			_tempContent.Append(content["DiagnosisElements"].ToString());
			_tempContent.Append(content["InterventionElements"].ToString());
			_tempContent.Append(content["IntervAnaestElements"].ToString());
			_tempContent.Append(content["BloodElements"].ToString());
			_tempContent.Append(content["ReproductiveElements"].ToString());
			_tempContent.Append(content["MISElements"].ToString());
			_tempContent.Append(content["IntervDateElements"].ToString());
			_tempContent.Append(content["DischargeElements2"].ToString());
			_tempContent.Append(content["ClusterElements"].ToString());
			_tempContent.Append(content["ClinicalElements"].ToString());
			_tempContent.Append(content["ProjectElements"].ToString());
			_tempContent.Append(content["MentalElements"].ToString());
			_tempContent.Append(content["EDElements"].ToString());
			_tempContent.Append(content["BloodElements2"].ToString());

			// From batch year 2022 on, two more element groups go at the end of the line. For
			// example, 2021 lines end with BloodElements2, while 2022 lines add EDVSElements and
			// Fiscal2022Elements after it.
			if (cCommonMethods.ParseInteger(FileSettings[eFileSetting.BatchYear]) >= 2022)
			{
				_tempContent.Append(content["EDVSElements"].ToString());
				_tempContent.Append(content["Fiscal2022Elements"].ToString());
			}
			// Adds the whole record to fileRecords as a single line.
			fileRecords.Include(_tempContent.ToString());
		}

		/// <summary>
		/// Gathers the post-creation commands in this order: status update, assessment update,
		/// history insert, audit insert.
		/// </summary>
		protected override ICommands BatchRecordCommands()
		{
			cCommands _commands = new cCommands();
			_commands.Include(CommandStatus());
			_commands.Include(CommandAssessment());
			_commands.Include(CommandFileCreateHistory());
			_commands.Include(CommandFileCreateAudit());
			return _commands;
		}

		/// <summary>
		/// Marks every record listed in W3_FileCreateRecordList for this layout, institution, batch
		/// year and period as sent.
		/// </summary>
		private ICommand CommandStatus()
		{
			StringBuilder _sqlStatement = new StringBuilder();
			
			// Update the Status table
			_sqlStatement.Append(" update s set s.IsCorrect = 4016, s.FileCreateDate = convert(varchar(10), GETDATE(), 111) ");
			_sqlStatement.Append(" from [VH_Status] s inner join W3_FileCreateRecordList l on s.RecordID = l.RecordID ");
			// The filter on layout code 136, institution, batch year and batch period keeps this
			// update on the current batch's entries in the shared list table.
			_sqlStatement.Append(" where l.LayoutType = 136 and l.InstitutionNumber = " + cCommonMethods.ParseInteger(FileSettings[eFileSetting.InstitutionSystem]));
			_sqlStatement.Append(" and l.BatchYear = " + cCommonMethods.ParseInteger(FileSettings[eFileSetting.BatchYear]));
			_sqlStatement.Append(" and l.BatchPeriod = " + cCommonMethods.FormatVarchar(FileSettings[eFileSetting.BatchPeriod]));

			return CreateCommand(eCommandType.TextStatement, _sqlStatement.ToString(), 60);
		}

		private ICommand CommandAssessment()
		{
			StringBuilder _sqlStatement = new StringBuilder();
			
			// Update the submission level of the NACRS_Assessment
			_sqlStatement.Append(" update a set a.SubmissionLevelCode = 3471 ");
			_sqlStatement.Append(" from [NACRS_Assessment] a inner join W3_FileCreateRecordList l on a.RecordID = l.RecordID ");
			_sqlStatement.Append(" where l.LayoutType = 136 and l.InstitutionNumber = " + cCommonMethods.ParseInteger(FileSettings[eFileSetting.InstitutionSystem]));
			_sqlStatement.Append(" and l.BatchYear = " + cCommonMethods.ParseInteger(FileSettings[eFileSetting.BatchYear]));
			_sqlStatement.Append(" and l.BatchPeriod = " + cCommonMethods.FormatVarchar(FileSettings[eFileSetting.BatchPeriod]));

			return CreateCommand(eCommandType.TextStatement, _sqlStatement.ToString(), 60);
		}

		private ICommand CommandFileCreateHistory()
		{
			StringBuilder _sqlStatement = new StringBuilder();
			
			// Adds one history row per listed record, tagged with type 136 and the current user.
			_sqlStatement.Append(" insert into [VH_FileCreateHistory] ([RecordID],[Type],[ProcessDate],[ProcessTime],[UserID]) ");
			// Style 14 gives hh:mi:ss:mmm, and varchar(5) cuts it to hh:mi. The user ID is placed
			// into the text as a number.
			_sqlStatement.Append(" select [RecordID], 136, convert(varchar(10), GETDATE(), 111), convert(varchar(5), GETDATE(), 14), " + CoreController.CoreControlDetail.User.UserID);
			_sqlStatement.Append(" from W3_FileCreateRecordList where LayoutType = 136 and InstitutionNumber = " + cCommonMethods.ParseInteger(FileSettings[eFileSetting.InstitutionSystem]));
			_sqlStatement.Append(" and BatchYear = " + cCommonMethods.ParseInteger(FileSettings[eFileSetting.BatchYear]));
			_sqlStatement.Append(" and BatchPeriod = " + cCommonMethods.FormatVarchar(FileSettings[eFileSetting.BatchPeriod]));

			return CreateCommand(eCommandType.TextStatement, _sqlStatement.ToString(), 60);
		}

		private ICommand CommandFileCreateAudit()
		{
			StringBuilder _sqlStatement = new StringBuilder();
			
			// Audit the File Creation
			_sqlStatement.Append("insert into\tAUD_FileCreate ");
			_sqlStatement.Append("(");
			_sqlStatement.Append("[AuditID]");
			_sqlStatement.Append(",[AppType]");
			_sqlStatement.Append(",[FileType]");
			_sqlStatement.Append(",[CareType]");
			_sqlStatement.Append(",[IsReSet]");
			_sqlStatement.Append(",[InstSystem]");
			_sqlStatement.Append(",[InstNumber]");
			_sqlStatement.Append(",[BatchYear]");
			_sqlStatement.Append(",[BatchPeriod]");
			_sqlStatement.Append(",[DateFrom]");
			_sqlStatement.Append(",[DateTo]");
			_sqlStatement.Append(",[FileName]");
			_sqlStatement.Append(",[CreateDate]");
			_sqlStatement.Append(",[CoderNumber]");
			_sqlStatement.Append(") ");
			_sqlStatement.Append("values(");
			// A new GUID is made for each call, so each audit row gets its own AuditID.
			_sqlStatement.Append("'" + Guid.NewGuid() + "'");
			// The AppType 30000 and file type 136 match the values used in the queries above.
			_sqlStatement.Append("," + 30000);
			_sqlStatement.Append("," + 136);
			// CareType is written as an empty string and IsReSet as 0, whatever the care type
			// setting is.
			_sqlStatement.Append(",''");
			_sqlStatement.Append(",0");
			_sqlStatement.Append("," + cCommonMethods.ParseInteger(FileSettings[eFileSetting.InstitutionSystem]));
			_sqlStatement.Append("," + cCommonMethods.FormatVarchar(FileSettings[eFileSetting.InstitutionDisplay]));
			_sqlStatement.Append("," + cCommonMethods.ParseInteger(FileSettings[eFileSetting.BatchYear]));
			_sqlStatement.Append("," + cCommonMethods.FormatVarchar(FileSettings[eFileSetting.BatchPeriod]));
			_sqlStatement.Append("," + cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateFrom]));
			_sqlStatement.Append("," + cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateTo]));
			// The file name is cut to its first 250 characters after FormatVarchar.
			_sqlStatement.Append("," + cCommonMethods.Left(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.FileName]), 250));
			// CreateDate uses getdate() with the full time, unlike the date-only value written to
			// the status and history rows.
			_sqlStatement.Append(", getdate(), " + CoreController.CoreControlDetail.User.UserID);
			_sqlStatement.Append(")");
			
			return CreateCommand(eCommandType.TextStatement, _sqlStatement.ToString(), 60);
		}
	}
}
