/*
 * Builds the batch submission file for DAD records and the database updates that follow it. Three
 * SQL builders share one filter: not a profile, AppType 10000, not deleted, fixed status codes,
 * the chosen institution and a discharge date range. The "A-C19" care type adds the same
 * diagnosis-code subquery to each of them, so a change to the filter has to be made in all three.
 * Record text comes from a stored procedure. Each CheckBatchRecordLine call writes a control
 * header when the batch number changes and then appends one concatenated record line. The counters
 * it shares between calls start at zero in the constructor. After writing, four commands update
 * status, abstracts, history and audit, keyed on W3_FileCreateRecordList rows for the institution,
 * batch year and period.
 */
using System;
using System.Data;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.FileCreate
{
	public class cFileLayoutSubmitCIHI_DAD : cFileLayout
	{
		internal cFileLayoutSubmitCIHI_DAD(eFileCreateType fileCreateType, ICoreController coreController, IModule module,
			IFileSettings fileSettings) :
			base(eFileLayoutType.DAD_CIHI_Submit, fileCreateType, coreController, module, fileSettings)
		{
			// Runs after the base constructor so that FileSettings is already populated; the
			// element layout depends on the display institution and the batch year.
			FileElements = cFileElementsCIHI_DAD.Execute(FileSettings[eFileSetting.InstitutionDisplay], FileSettings[eFileSetting.BatchYear]);
			// Starting BatchNumber at 0 means the first content row with a non-zero batch number
			// triggers a control header.
			CurrentRecord = 0;
			BatchCount = 0;
			BatchNumber = 0;
			AbstractNumber = 0;
		}

		/// <summary>
		/// Counts record lines written so far; the number of records still to write is
		/// ContentRecordCount minus this value.
		/// </summary>
		private int CurrentRecord { get; set; }
		/// <summary>
		/// Batch number of the last row seen; a different value in the next row starts a new batch
		/// header.
		/// </summary>
		private int BatchNumber { get; set; }
		/// <summary>
		/// Record count placed in the current batch header, capped at 100.
		/// </summary>
		private int BatchCount { get; set; }
		private int AbstractNumber { get; set; }

		protected override void SetFileSummary()
		{
			PreFileSummary = "DAD (submit): total records in batch: " + TotalRecordCount;
			PostFileSummary = "DAD (submit): final valid records in batch file: " + VerifyRecordCount;
		}

		protected override DataSet GetBatchRecordList()
		{
			return null;
		}

		protected override string GetBatchRecordListSQL()
		{
			var commandText = new StringBuilder();

			commandText.Append(" select r.RecordID ");
			// Maps the status code to 0, 4 or 3: 2061 gives 0, 2062 gives 4, and null is treated
			// as 2063, which falls to 3 along with any other code.
			commandText.Append(" ,(case isnull(s.IsValid, 2063) when 2061 then 0 when 2062 then 4 else 3 end) as IsValid");
			// Same kind of mapping: 2176 and 2179 give 0, 2177 gives 4, and null is treated as
			// 2178, which gives 3.
			commandText.Append(" ,(case isnull(s.IsCustomValid, 2178) when 2176 then 0 when 2179 then 0 when 2177 then 4 else 3 end) as IsCustomValid");
			commandText.Append(" from VH_Record r with (nolock) inner join VH_Status s with (nolock) on r.RecordID = s.RecordID inner join VH_Visit v with (nolock) on r.RecordID = v.RecordID inner join CPI_Record c with (nolock) on r.PatientID = c.RecordID ");
			commandText.Append(" where (r.IsProfile is null or r.IsProfile = 0) and r.AppType = 10000 ");
			commandText.Append(" and (r.IsDelete is null or r.IsDelete = 0) ");
			commandText.Append(" and s.IsCorrect = 2091 ");
			commandText.Append(" and s.IsFileCreate = 2081 ");
			commandText.Append(" and v.InstitutionNumber = ");
			// The institution is parsed to a number and the dates go through FormatVarchar before
			// being joined into the SQL text, so this string is the whole query with no
			// parameters.
			commandText.Append(cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]));
			commandText.Append(" and v.DischargeDate between ");
			commandText.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateFrom]));
			commandText.Append(" and ");
			commandText.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateTo]));

			// Check if COVID-19.
			if (FileSettings[eFileSetting.CareType] == "A-C19")
			{
				commandText.Append(" and exists (select er.RecordID ");
				commandText.Append(" from VH_Record er with (nolock) inner join VH_Status es with (nolock) on er.RecordID = es.RecordID inner join VH_Visit ev with (nolock) on er.RecordID = ev.RecordID ");
				commandText.Append(" left join DAD_Diagnosis dg with (nolock) on dg.RecordID = er.RecordID ");
				commandText.Append(" left join ICD_Diagnosis10 icd with (nolock) on dg.Code = icd.RecordID ");
				commandText.Append(" where (er.IsProfile is null or er.IsProfile = 0) and er.AppType = 10000 ");
				commandText.Append(" and (er.IsDelete is null or er.IsDelete = 0) ");
				commandText.Append(" and es.IsCorrect = 2091 ");
				commandText.Append(" and es.IsFileCreate = 2081 ");
				commandText.Append(" and ev.InstitutionNumber = ");
				commandText.Append(cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]));
				commandText.Append(" and ev.DischargeDate between ");
				commandText.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateFrom]));
				commandText.Append(" and ");
				commandText.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateTo]));
				// Only the first four characters are compared, so longer codes beginning with U071
				// or U072 also match.
				commandText.Append(" and left(icd.ValidateCode, 4) in ('U071', 'U072') ");
				commandText.Append(" and r.RecordID = er.RecordID) ");
			}

			// Visit date, then chart number, sets the order of the record list.
			commandText.Append(" order by v.VisitDate, c.ChartNumber ");

			return commandText.ToString();
		}

		protected override string GetBatchVerifyCountSQL()
		{
			// Only the exact value "1" skips the verify query by returning an empty string; any
			// other value builds it.
			if (FileSettings[eFileSetting.AllowErrorFile] == "1")
			{
				return "";
			}

			var commandText = new StringBuilder();

			// Uses the same filter as the record list, plus a condition counting rows whose
			// IsValid is null or not 2061. These are the rows the list query maps to 3 or 4
			// instead of 0.
			commandText.Append(" select count(v.RecordID) ");
			commandText.Append(" from VH_Record r with (nolock) inner join VH_Status s with (nolock) on r.RecordID = s.RecordID inner join VH_Visit v with (nolock) on r.RecordID = v.RecordID inner join CPI_Record c with (nolock) on r.PatientID = c.RecordID ");
			commandText.Append(" where (r.IsProfile is null or r.IsProfile = 0) and r.AppType = 10000 ");
			commandText.Append(" and (r.IsDelete is null or r.IsDelete = 0) ");
			commandText.Append(" and s.IsCorrect = 2091 ");
			commandText.Append(" and s.IsFileCreate = 2081 ");
			commandText.Append(" and v.InstitutionNumber = ");
			commandText.Append(cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]));
			commandText.Append(" and v.DischargeDate between ");
			commandText.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateFrom]));
			commandText.Append(" and ");
			commandText.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateTo]));
			commandText.Append(" and (s.IsValid is null or s.IsValid != 2061) ");

			// Check if COVID-19.
			if (FileSettings[eFileSetting.CareType] == "A-C19")
			{
				commandText.Append(" and exists (select er.RecordID ");
				commandText.Append(" from VH_Record er with (nolock) inner join VH_Status es with (nolock) on er.RecordID = es.RecordID inner join VH_Visit ev with (nolock) on er.RecordID = ev.RecordID ");
				commandText.Append(" left join DAD_Diagnosis dg with (nolock) on dg.RecordID = er.RecordID ");
				commandText.Append(" left join ICD_Diagnosis10 icd with (nolock) on dg.Code = icd.RecordID ");
				commandText.Append(" where (er.IsProfile is null or er.IsProfile = 0) and er.AppType = 10000 ");
				commandText.Append(" and (er.IsDelete is null or er.IsDelete = 0) ");
				commandText.Append(" and es.IsCorrect = 2091 ");
				commandText.Append(" and es.IsFileCreate = 2081 ");
				commandText.Append(" and ev.InstitutionNumber = ");
				commandText.Append(cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]));
				commandText.Append(" and ev.DischargeDate between ");
				commandText.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateFrom]));
				commandText.Append(" and ");
				commandText.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateTo]));
				commandText.Append(" and left(icd.ValidateCode, 4) in ('U071', 'U072') ");
				commandText.Append(" and r.RecordID = er.RecordID) ");
			}

			return commandText.ToString();
		}

		protected override string GetBatchGrouperCountSQL()
		{
			// Returns an empty string when the profile has no CMG grouper permission, so no
			// grouper count is built.
			if (CoreController.CoreControlDetail.Profile.ProfileCDKey.CMG_Grouper == eCDKeyPermission.NONE)
			{
				return "";
			}

			var commandText = new StringBuilder();

			commandText.Append(" select count(g.RecordID) ");
			commandText.Append(" from VH_Record r with (nolock) inner join VH_Status s with (nolock) on r.RecordID = s.RecordID inner join VH_Visit v with (nolock) on r.RecordID = v.RecordID inner join CPI_Record c with (nolock) on r.PatientID = c.RecordID ");
			// The inner join keeps only records that have a grouper row with occurrence 1 for the
			// batch year; records without one drop out of the count.
			commandText.Append(" inner join DAD_GrouperCMG g with (nolock) on r.RecordID = g.RecordID ");
			commandText.Append(
				" where (r.IsProfile is null or r.IsProfile = 0) and r.AppType = 10000 and g.Occurrence = 1 and g.GrouperYear = ");
			commandText.Append(cCommonMethods.ParseInteger(FileSettings[eFileSetting.BatchYear]));
			commandText.Append(" and (r.IsDelete is null or r.IsDelete = 0) ");
			commandText.Append(" and s.IsCorrect = 2091 ");
			commandText.Append(" and s.IsFileCreate = 2081 ");
			commandText.Append(" and v.InstitutionNumber = ");
			commandText.Append(cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]));
			commandText.Append(" and v.DischargeDate between ");
			commandText.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateFrom]));
			commandText.Append(" and ");
			commandText.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateTo]));

			// Check if COVID-19.
			if (FileSettings[eFileSetting.CareType] == "A-C19")
			{
				commandText.Append(" and exists (select er.RecordID ");
				commandText.Append(" from VH_Record er with (nolock) inner join VH_Status es with (nolock) on er.RecordID = es.RecordID inner join VH_Visit ev with (nolock) on er.RecordID = ev.RecordID ");
				commandText.Append(" left join DAD_Diagnosis dg with (nolock) on dg.RecordID = er.RecordID ");
				commandText.Append(" left join ICD_Diagnosis10 icd with (nolock) on dg.Code = icd.RecordID ");
				commandText.Append(" where (er.IsProfile is null or er.IsProfile = 0) and er.AppType = 10000 ");
				commandText.Append(" and (er.IsDelete is null or er.IsDelete = 0) ");
				commandText.Append(" and es.IsCorrect = 2091 ");
				commandText.Append(" and es.IsFileCreate = 2081 ");
				commandText.Append(" and ev.InstitutionNumber = ");
				commandText.Append(cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]));
				commandText.Append(" and ev.DischargeDate between ");
				commandText.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateFrom]));
				commandText.Append(" and ");
				commandText.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateTo]));
				commandText.Append(" and left(icd.ValidateCode, 4) in ('U071', 'U072') ");
				commandText.Append(" and r.RecordID = er.RecordID) ");
			}

			return commandText.ToString();
		}

		protected override DataSet GetBatchFileContent()
		{
			// The coder flag is a string "0" or "1" and is passed to the procedure as an Int32
			// parameter.
			var coder = "0";

			if (Module.CoreController.CoreControlDetail.User.IsLORLANIXCoder)
			{
				coder = "1";
			}

			// The procedure is chosen from a base name and the batch year, so different years can
			// run different procedures.
			var procedureName = cGetStoredProcedureNameDAD.Execute("FC_DAD_Submit",
				FileSettings[eFileSetting.BatchYear]);
			// The next batch number is worked out before the call from institution, year, period
			// and period dates, and is passed in as @batchNumberI.
			var batchNumber = cGetNextBatchNumberDAD.Execute(FileSettings[eFileSetting.InstitutionSystem],
				FileSettings[eFileSetting.BatchYear], FileSettings[eFileSetting.BatchPeriod],
				FileSettings[eFileSetting.PeriodDateFrom], FileSettings[eFileSetting.PeriodDateTo]);

			ICommand command = CreateCommand(eCommandType.StoredProcedure, procedureName, 60);

			// Province is the first character of the display institution; the same first character
			// decides below whether status is updated.
			command.Parameters.Include(new cParameter("@province", ParameterDirection.Input, DbType.String, 1, cCommonMethods.Left(FileSettings[eFileSetting.InstitutionDisplay], 1)));
			command.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 2,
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
			command.Parameters.Include(new cParameter("@batchNumberI", ParameterDirection.Input, DbType.Int32, 2,
				batchNumber));
			command.Parameters.Include(new cParameter("@LORLANIXCoder", ParameterDirection.Input, DbType.Int32, 0,
				coder));

			// The rows returned must carry the BatchNumber and AbstractNumber columns and every
			// element column that CheckBatchRecordLine reads.
			return cDataAccess.GetInstance().RetrieveStatement(command);
		}

		protected override void PreProcessFileHeader(cFileRecords fileRecords, int recordCount)
		{
		}

		protected override void CheckBatchRecordLine(long recordID, DataRow content, cFileRecords fileRecords)
		{
			// Verify-only runs and null rows write nothing and leave the counters untouched.
			if (cCommonMethods.ParseBoolean(FileSettings[eFileSetting.BatchVerifyOnly])) return;
			if (content == null) return;

			var batchType = "A";
			var batchNumber = cCommonMethods.ParseInteger(content["BatchNumber"].ToString());
			var abstractNumber = cCommonMethods.ParseInteger(content["AbstractNumber"].ToString());

			// Example with ContentRecordCount 250 and batch number changes at rows 1, 101 and 201:
			// remaining counts are 250, 150 and 50. This gives headers with count 100 type "A",
			// 100 type "A", then 50 type "B".
			if (batchNumber != BatchNumber)
			{
				BatchNumber = batchNumber;
				BatchCount = 100; // maximum batch count

				var remainingCount = ContentRecordCount - CurrentRecord;
				if (remainingCount <= 100)
				{
					BatchCount = remainingCount;
					// A batch is marked "B" only when 100 or fewer records remain, counting the
					// current row.
					batchType = "B"; // last batch
				}

				// The period is left-padded to two digits, for example "3" becomes "03", before
				// the header is built.
				fileRecords.Include(cControlHeaderSubmitCIHI_DAD.Execute(FileSettings[eFileSetting.InstitutionDisplay], FileSettings[eFileSetting.BatchYear], FileSettings[eFileSetting.BatchPeriod].PadLeft(2, '0'), BatchNumber.ToString(), BatchCount.ToString(), batchType));
			}

			// Incremented after the header check so that the remaining count computed above still
			// includes the current row.
			CurrentRecord = CurrentRecord + 1;

			var sb = new StringBuilder();

			// The record line is the element columns joined in a fixed order, which sets the file
			// layout. A DBNull column adds an empty string.
			sb.Append(content["ControlElements"]);

			// From batch year 2022 onward, two extra columns are placed straight after
			// ControlElements; for earlier years they are left out.
			if (cCommonMethods.ParseInteger(FileSettings[eFileSetting.BatchYear]) >= 2022)
			{
				sb.Append(content["Fiscal2022Elements"]);
				sb.Append(content["ControlElements2"]);
			}

			sb.Append(content["DemographicElements"]);
			sb.Append(content["AdmissionElements"]);
			sb.Append(content["DischargeElements"]);
			sb.Append(content["PatServiceElements"]);
			sb.Append(content["ProviderElements"]);
			sb.Append(content["DiagnosisElements"]);
			sb.Append(content["CancerStageElements"]);
			sb.Append(content["InterventionElements"]);
			sb.Append(content["SCUElements"]);
			sb.Append(content["BOPElements"]);
			sb.Append(content["MentalElements"]);
			sb.Append(content["BloodElements"]);
			sb.Append(content["ReproductiveElements"]);
			sb.Append(content["GrouperElements"]);
			sb.Append(content["ProjectElements"]);
			sb.Append(content["Fiscal2018Elements"]);
			sb.Append(content["CJRRIntervElements"]);
			sb.Append(content["CJRR1Elements"]);
			sb.Append(content["CJRR2Elements"]);
			sb.Append(content["CJRR3Elements"]);
			sb.Append(content["CJRR4Elements"]);
			sb.Append(content["Mental2Elements"]);
			sb.Append(content["Blood2Elements"]);

			fileRecords.Include(sb.ToString());
		}

		protected override ICommands BatchRecordCommands()
		{
			var commands = new cCommands();

			// CommandStatus returns null for display institutions starting with "6", so only three
			// real commands are built in that case.
			commands.Include(CommandStatus());
			commands.Include(CommandAbstract());
			commands.Include(CommandFileCreateHistory());
			commands.Include(CommandFileCreateAudit());

			return commands;
		}

		private ICommand CommandStatus()
		{
			// Records for display institutions beginning with "6" keep their status; their
			// abstracts, history and audit are still written.
			if (cCommonMethods.Left(FileSettings[eFileSetting.InstitutionDisplay], 1) == "6") return null;

			var commandText = new StringBuilder();

			// Sets the file-create and complete codes and stamps FileCreateDate with SQL Server
			// style 111 (yyyy/mm/dd) for every listed record of this institution, year and period.
			commandText.Append(" update s set s.IsFileCreate = 2082, s.IsComplete = 2071, s.FileCreateDate = convert(varchar(10), GETDATE(), 111) ");
			commandText.Append(" from [VH_Status] s inner join W3_FileCreateRecordList l on s.RecordID = l.RecordID ");
			commandText.Append(" where l.InstitutionNumber = ");
			commandText.Append(cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]));
			commandText.Append(" and l.BatchYear = ");
			commandText.Append(cCommonMethods.ParseInteger(FileSettings[eFileSetting.BatchYear]));
			commandText.Append(" and l.BatchPeriod = ");
			commandText.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.BatchPeriod]));

			return CreateCommand(eCommandType.TextStatement, commandText.ToString(), 60);
		}

		private ICommand CommandAbstract()
		{
			var commandText = new StringBuilder();

			commandText.Append(
				" update a set a.BatchYear = l.BatchYear, a.BatchPeriod = l.BatchPeriodID, a.BatchNumber = l.BatchNumber, a.AbstractNumber = l.AbstractNumber ");
			commandText.Append(" from DAD_Abstract a inner join W3_FileCreateRecordList l on a.RecordID = l.RecordID ");
			commandText.Append(" where l.InstitutionNumber = ");
			commandText.Append(cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]));
			commandText.Append(" and l.BatchYear = ");
			commandText.Append(cCommonMethods.ParseInteger(FileSettings[eFileSetting.BatchYear]));
			commandText.Append(" and l.BatchPeriod = ");
			commandText.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.BatchPeriod]));

			return CreateCommand(eCommandType.TextStatement, commandText.ToString(), 60);
		}

		private ICommand CommandFileCreateHistory()
		{
			var commandText = new StringBuilder();

			commandText.Append(" insert into [VH_FileCreateHistory] ([RecordID],[Type],[ProcessDate],[ProcessTime],[UserID]) ");
			// Style 111 gives the date, and style 14 cut to varchar(5) keeps only hh:mi as the
			// process time.
			commandText.Append(" select [RecordID], " + (int)eFileCreateType.DAD_CIHI_Submit + ", convert(varchar(10), GETDATE(), 111), convert(varchar(5), GETDATE(), 14), ");
			commandText.Append(CoreController.CoreControlDetail.User.UserID);
			commandText.Append(" from W3_FileCreateRecordList where InstitutionNumber = ");
			commandText.Append(cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]));
			commandText.Append(" and BatchYear = ");
			commandText.Append(cCommonMethods.ParseInteger(FileSettings[eFileSetting.BatchYear]));
			commandText.Append(" and BatchPeriod = ");
			commandText.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.BatchPeriod]));

			return CreateCommand(eCommandType.TextStatement, commandText.ToString(), 60);
		}

		private ICommand CommandFileCreateAudit()
		{
			var commandText = new StringBuilder();

			// Writes one audit row per run with a new GUID, the DAD module and file type, an empty
			// care type, IsReSet 0, the settings, the current time and the user.
			commandText.Append("insert into	AUD_FileCreate ([AuditID],[AppType],[FileType],[CareType],[IsReSet],[InstSystem],[InstNumber],[BatchYear],[BatchPeriod],[DateFrom],[DateTo],[FileName],[CreateDate],[CoderNumber]) values(");
			commandText.Append("'" + Guid.NewGuid() + "'");
			commandText.Append(",");
			commandText.Append((int)eModuleType.DAD);
			commandText.Append(",");
			commandText.Append((int)eFileCreateType.DAD_CIHI_Submit);
			commandText.Append(",");
			commandText.Append("''");
			commandText.Append(",0");
			commandText.Append(",");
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
			var fileName = cCommonMethods.Left(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.FileName]), 250);
			commandText.Append(fileName);
			commandText.Append(", getdate(), ");
			commandText.Append(CoreController.CoreControlDetail.User.UserID);
			commandText.Append(")");

			return CreateCommand(eCommandType.TextStatement, commandText.ToString(), 60);
		}
	}
}
