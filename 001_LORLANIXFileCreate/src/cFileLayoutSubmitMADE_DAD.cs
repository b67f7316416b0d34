/*
 * Supplies the submission layout for DAD records. It has SQL that lists and counts eligible
 * records, and a stored-procedure call that returns each record's output pieces as separate
 * columns. CheckBatchRecordLine joins those pieces into one line per row and writes a control
 * header whenever a row's batch number differs from the previous row's. It relies on
 * ContentRecordCount and on its own CurrentRecord and BatchNumber counters, so rows must arrive
 * grouped by batch number and CheckBatchRecordLine must be called once per row in that order. The
 * commands returned by BatchRecordCommands then mark the listed records, add history rows and
 * write one audit row.
 */
using System;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Common;
using System.Data;

namespace LORLANIX.FileCreate
{	public class cFileLayoutSubmitMADE_DAD : cFileLayout
	{
		#region Constructors

		internal cFileLayoutSubmitMADE_DAD(eFileCreateType fileCreateType, ICoreController coreController, IModule module, IFileSettings fileSettings) : base(eFileLayoutType.MADE_DAD_Submit, fileCreateType, coreController, module, fileSettings)
		{
			// The element definitions are chosen by batch year. The counters start at zero, so the
			// first row whose batch number is not 0 opens the first header.
			FileElements = cFileElementsMADE_DAD.Execute(FileSettings[eFileSetting.BatchYear]);
			CurrentRecord = 0;
			BatchNumber = 0;
			BatchCount = 0;
			AbstractNumber = 0;
		}
		#endregion

		#region Variables
		/// <summary>
		/// Counts the rows written so far. Subtracting it from ContentRecordCount gives the rows
		/// still to come when a header is written.
		/// </summary>
		private int CurrentRecord { get; set; }
		/// <summary>
		/// Holds the batch number of the last row handled. A row with a different number starts a
		/// new header.
		/// </summary>
		private int BatchNumber { get; set; }
		/// <summary>
		/// Holds the record count written into the current batch header.
		/// </summary>
		private int BatchCount { get; set; }
		private int AbstractNumber { get; set; }
		#endregion

		#region IFileLayout Methods

		protected override void SetFileSummary()
		{
			// Both summaries are set to empty strings.
			PreFileSummary = "";
			PostFileSummary = "";
		}

		protected override DataSet GetBatchRecordList()
		{
			return null;
		}

		protected override String GetBatchRecordListSQL()
		{
			StringBuilder sb = new StringBuilder();
			sb.Append(" select v.RecordID ");
			// Maps the validation status to a severity. 2061 gives 0, 2062 gives 4, and null (read
			// as 2063) or any other value gives 3.
			sb.Append(" ,(case isnull(s.IsValid, 2063) when 2061 then 0 when 2062 then 4 else 3 end) as IsValid");
			// Maps the custom validation status the same way. 2176 and 2179 give 0, 2177 gives 4,
			// and null (read as 2178) or any other value gives 3.
			sb.Append(" ,(case isnull(s.IsCustomValid, 2178) when 2176 then 0 when 2179 then 0 when 2177 then 4 else 3 end) as IsCustomValid");
			sb.Append(" from VH_Record r with (nolock) inner join VH_Status s with (nolock) on r.RecordID = s.RecordID inner join VH_Visit v with (nolock) on r.RecordID = v.RecordID inner join CPI_Record c with (nolock) on r.PatientID = c.RecordID ");
			// Keeps only records that are not profiles, have AppType 10000 and are not deleted,
			// with IsCorrect 2091 and IsFileCreate 2081. CommandStatus later sets IsFileCreate to
			// 2082, which removes submitted records from this list.
			sb.Append(" where (r.IsProfile is null or r.IsProfile = 0) and r.AppType = 10000 ");
			sb.Append(" and (r.IsDelete is null or r.IsDelete = 0) ");
			sb.Append(" and s.IsCorrect = 2091 ");
			sb.Append(" and s.IsFileCreate = 2081 ");
			sb.Append(" and v.InstitutionNumber = ");
			// The institution setting is parsed to a long and written into the SQL text as a
			// number.
			sb.Append(cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]));
			// BETWEEN includes both the DateFrom and DateTo values.
			sb.Append(" and v.DischargeDate between ");
			sb.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateFrom]));
			sb.Append(" and ");
			sb.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateTo]));
			// For care type "A-C19", a correlated EXISTS repeats the outer filters and keeps only
			// records with a diagnosis whose ValidateCode starts with U071 or U072. The left joins
			// only matter through that condition, because a record with no matching diagnosis
			// fails it.
			if (FileSettings[eFileSetting.CareType] == "A-C19")
			{
				sb.Append(" and exists (select er.RecordID ");
				sb.Append(" from VH_Record er with (nolock) inner join VH_Status es with (nolock) on er.RecordID = es.RecordID inner join VH_Visit ev with (nolock) on er.RecordID = ev.RecordID ");
				sb.Append(" left join DAD_Diagnosis dg with (nolock) on dg.RecordID = er.RecordID ");
				sb.Append(" left join ICD_Diagnosis10 icd with (nolock) on dg.Code = icd.RecordID ");
				sb.Append(" where (er.IsProfile is null or er.IsProfile = 0) and er.AppType = 10000 ");
				sb.Append(" and (er.IsDelete is null or er.IsDelete = 0) ");
				sb.Append(" and es.IsCorrect = 2091 ");
				sb.Append(" and es.IsFileCreate = 2081 ");
				sb.Append(" and ev.InstitutionNumber = ");
				sb.Append(cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]));
				sb.Append(" and ev.DischargeDate between ");
				sb.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateFrom]));
				sb.Append(" and ");
				sb.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateTo]));
				sb.Append(" and left(icd.ValidateCode, 4) in ('U071', 'U072') ");
				sb.Append(" and r.RecordID = er.RecordID) ");
			}
			// Rows come back ordered by visit date and then chart number.
			sb.Append(" order by v.VisitDate, c.ChartNumber ");
			return sb.ToString();
		}

		protected override String GetBatchVerifyCountSQL()
		{
			// When AllowErrorFile is "1", an empty string is returned in place of the count query.
			if (FileSettings[eFileSetting.AllowErrorFile] == "1")
			{
				return "";
			}
			StringBuilder sb = new StringBuilder();
			sb.Append(" select count(v.RecordID) ");
			sb.Append(" from VH_Record r with (nolock) inner join VH_Status s with (nolock) on r.RecordID = s.RecordID inner join VH_Visit v with (nolock) on r.RecordID = v.RecordID inner join CPI_Record c with (nolock) on r.PatientID = c.RecordID ");
			sb.Append(" where (r.IsProfile is null or r.IsProfile = 0) and r.AppType = 10000 ");
			sb.Append(" and (r.IsDelete is null or r.IsDelete = 0) ");
			sb.Append(" and s.IsCorrect = 2091 ");
			sb.Append(" and s.IsFileCreate = 2081 ");
			sb.Append(" and v.InstitutionNumber = ");
			sb.Append(cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]));
			sb.Append(" and v.DischargeDate between ");
			sb.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateFrom]));
			sb.Append(" and ");
			sb.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateTo]));
			// Counts the same records as the list query, but only those whose IsValid is null or
			// not 2061. These are the rows the list query maps to a non-zero IsValid.
			sb.Append(" and (s.IsValid is null or s.IsValid != 2061) ");
			if (FileSettings[eFileSetting.CareType] == "A-C19")
			{
				sb.Append(" and exists (select er.RecordID ");
				sb.Append(" from VH_Record er with (nolock) inner join VH_Status es with (nolock) on er.RecordID = es.RecordID inner join VH_Visit ev with (nolock) on er.RecordID = ev.RecordID ");
				sb.Append(" left join DAD_Diagnosis dg with (nolock) on dg.RecordID = er.RecordID ");
				sb.Append(" left join ICD_Diagnosis10 icd with (nolock) on dg.Code = icd.RecordID ");
				sb.Append(" where (er.IsProfile is null or er.IsProfile = 0) and er.AppType = 10000 ");
				sb.Append(" and (er.IsDelete is null or er.IsDelete = 0) ");
				sb.Append(" and es.IsCorrect = 2091 ");
				sb.Append(" and es.IsFileCreate = 2081 ");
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

		protected override String GetBatchGrouperCountSQL()
		{
			// An empty string is returned, so no grouper count query is supplied.
			return "";
		}

		protected override DataSet GetBatchFileContent()
		{
			// Passed to the procedure as "1" when the current user has the coder flag, and "0"
			// otherwise.
			String LORLANIXCoder = "0";
			if (Module.CoreController.CoreControlDetail.User.IsLORLANIXCoder)
			{
				LORLANIXCoder = "1";
			}
			// The batch number comes from institution, year, period and the period dates, and is
			// passed as @batchNumberI.
			Int32 batchNumber = cGetNextBatchNumberDAD.Execute(FileSettings[eFileSetting.InstitutionSystem], FileSettings[eFileSetting.BatchYear], FileSettings[eFileSetting.BatchPeriod], FileSettings[eFileSetting.PeriodDateFrom], FileSettings[eFileSetting.PeriodDateTo]);
			// The stored procedure name is chosen from the base name and the batch year.
			String sql = cGetStoredProcedureNameDAD.Execute("FC_MADE_DAD_Submit", FileSettings[eFileSetting.BatchYear]);
			ICommand command = CreateCommand(eCommandType.StoredProcedure, sql, 60);
			// @province takes only the first character of the institution display value.
			command.Parameters.Include(new cParameter("@province", System.Data.ParameterDirection.Input, System.Data.DbType.String, 1, cCommonMethods.Left(FileSettings[eFileSetting.InstitutionDisplay], 1)));
			command.Parameters.Include(new cParameter("@institution", System.Data.ParameterDirection.Input, System.Data.DbType.Int32, 2, FileSettings[eFileSetting.InstitutionSystem]));
			command.Parameters.Include(new cParameter("@batchYear", System.Data.ParameterDirection.Input, System.Data.DbType.String, 4, FileSettings[eFileSetting.BatchYear]));
			command.Parameters.Include(new cParameter("@batchPeriod", System.Data.ParameterDirection.Input, System.Data.DbType.String, 2, FileSettings[eFileSetting.BatchPeriod]));
			command.Parameters.Include(new cParameter("@dateFrom", System.Data.ParameterDirection.Input, System.Data.DbType.String, 10, FileSettings[eFileSetting.DateFrom]));
			command.Parameters.Include(new cParameter("@dateTo", System.Data.ParameterDirection.Input, System.Data.DbType.String, 10, FileSettings[eFileSetting.DateTo]));
			command.Parameters.Include(new cParameter("@careType", System.Data.ParameterDirection.Input, System.Data.DbType.String, 10, FileSettings[eFileSetting.CareType]));
			command.Parameters.Include(new cParameter("@batchNumberI", System.Data.ParameterDirection.Input, System.Data.DbType.Int32, 2, batchNumber));
			command.Parameters.Include(new cParameter("@LORLANIXCoder", System.Data.ParameterDirection.Input, System.Data.DbType.Int32, 0, LORLANIXCoder));

			return cDataAccess.GetInstance().RetrieveStatement(command);
		}

		protected override void PreProcessFileHeader(cFileRecords fileRecords, Int32 recordCount)
		{
			// Element not used
		}

		protected override void CheckBatchRecordLine(Int64 recordID, DataRow content, cFileRecords fileRecords)
		{
			// Verify-only runs and null rows write nothing and leave every counter unchanged.
			if (cCommonMethods.ParseBoolean(FileSettings[eFileSetting.BatchVerifyOnly]) || content == null)
			{
				return;
			}
			// "A" is used unless this header turns out to be the last batch.
			String batchType = "A";
			Int32 docBatchNumber = cCommonMethods.ParseInteger(content["BatchNumber"].ToString());
			Int32 docAbstractNumber = cCommonMethods.ParseInteger(content["AbstractNumber"].ToString());
			// Example with ContentRecordCount 250, where the batch number changes at rows 0, 100
			// and 200. The remaining counts are 250, 150 and 50, so the headers get 100 "A", 100
			// "A" and 50 "B". Exactly 100 remaining also gives "B".
			if (docBatchNumber != BatchNumber)
			{
				BatchNumber = docBatchNumber;
				BatchCount = 100;
				Int32 remainingRecords = ContentRecordCount - CurrentRecord;
				if (remainingRecords <= 100)
				{
					BatchCount = remainingRecords;
					batchType = "B";
				}
				// The period is already padded here, and the header pads it again. The batch
				// number is passed unpadded and padded to two digits by the header.
				fileRecords.Include(cControlHeaderSubmitMADE_DAD.Execute(FileSettings[eFileSetting.InstitutionDisplay], FileSettings[eFileSetting.BatchYear], FileSettings[eFileSetting.BatchPeriod].PadLeft(2, '0'), BatchNumber.ToString(), BatchCount.ToString(), batchType));
			}
			// The increment comes after the header check, so the remaining count includes the
			// current row.
			CurrentRecord++;
			StringBuilder sb = new StringBuilder();
			// The columns are joined with no separators in this order, and that order is the
			// layout of the record line.
			sb.Append(content["ControlElements"].ToString());
			sb.Append(content["DemographicElements"].ToString());
			sb.Append(content["AbstractIdentificationElements"].ToString());
			sb.Append(content["NonResidentInfoElements"].ToString());
			sb.Append(content["DeathInfoElements"].ToString());
			sb.Append(content["ObstetricalInformationElements"].ToString());
			sb.Append(content["NewbornStillbornInformationElements"].ToString());
			sb.Append(content["AlternateLevelCareElements"].ToString());
			sb.Append(content["MentalHealthElements"].ToString());
			sb.Append(content["SupplementalDataElements"].ToString());
			sb.Append(content["DesignationNonALCDelayElements"].ToString());
			sb.Append(content["FacilityTransfersElements"].ToString());
			sb.Append(content["EmergencyRoomElements"].ToString());
			sb.Append(content["NewField2008_2009Elements"].ToString());
			sb.Append(content["NewField2011_2012Elements"].ToString());
			sb.Append(content["NewField2013_2014Elements"].ToString());
			sb.Append(content["NewField2014_2015Elements"].ToString());
			sb.Append(content["AlternateLevelCareElements2"].ToString());
			fileRecords.Include(sb.ToString());
		}
		/// <summary>
		/// Gathers the post-file commands in this order: status update, history insert, audit
		/// insert.
		/// </summary>
		protected override ICommands BatchRecordCommands()
		{
			ICommands commands = new cCommands();
			commands.Include(CommandStatus());
			commands.Include(CommandFileCreateHistory());
			commands.Include(CommandFileCreateAudit());
			return commands;
		}
		private ICommand CommandStatus()
		{
			StringBuilder sb = new StringBuilder();
			// Marks the records in W3_FileCreateRecordList for this institution, year and period:
			// IsFileCreate becomes 2082, IsComplete becomes 2071, and FileCreateDate is today in
			// style 111 (yyyy/mm/dd).
			sb.Append(" update s set s.IsFileCreate = 2082, s.IsComplete = 2071, s.FileCreateDate = convert(varchar(10), GETDATE(), 111) ");
			sb.Append(" from [VH_Status] s inner join W3_FileCreateRecordList l on s.RecordID = l.RecordID ");
			sb.Append(" where l.InstitutionNumber = @institution ");
			sb.Append(" and l.BatchYear = @batchYear ");
			sb.Append(" and l.BatchPeriod = @batchPeriod ");
			ICommand command = CreateCommand(eCommandType.TextStatement, sb.ToString(), 60);
			command.Parameters.Include(new cParameter("@institution", System.Data.ParameterDirection.Input, System.Data.DbType.Int32, 2, FileSettings[eFileSetting.InstitutionSystem]));
			command.Parameters.Include(new cParameter("@batchYear", System.Data.ParameterDirection.Input, System.Data.DbType.Int32, 4, FileSettings[eFileSetting.BatchYear]));
			command.Parameters.Include(new cParameter("@batchPeriod", System.Data.ParameterDirection.Input, System.Data.DbType.String, 2, FileSettings[eFileSetting.BatchPeriod]));
			return command;
		}
		private ICommand CommandFileCreateHistory()
		{
			StringBuilder sb = new StringBuilder();
			sb.Append(" insert into [VH_FileCreateHistory] ([RecordID],[Type],[ProcessDate],[ProcessTime],[UserID]) ");
			// Writes one history row per listed record with type 172, the style 111 date, and
			// style 14 time cut to five characters (hh:mi). The user ID is placed directly in the
			// SQL text.
			sb.Append(" select [RecordID], 172, convert(varchar(10), GETDATE(), 111), convert(varchar(5), GETDATE(), 14), ");
			sb.Append(CoreController.CoreControlDetail.User.UserID);
			sb.Append(" from W3_FileCreateRecordList where InstitutionNumber = @institution ");
			sb.Append(" and BatchYear = @batchYear ");
			sb.Append(" and BatchPeriod = @batchPeriod ");
			ICommand command = CreateCommand(eCommandType.TextStatement, sb.ToString(), 60);
			command.Parameters.Include(new cParameter("@institution", System.Data.ParameterDirection.Input, System.Data.DbType.Int32, 2, FileSettings[eFileSetting.InstitutionSystem]));
			command.Parameters.Include(new cParameter("@batchYear", System.Data.ParameterDirection.Input, System.Data.DbType.Int32, 4, FileSettings[eFileSetting.BatchYear]));
			command.Parameters.Include(new cParameter("@batchPeriod", System.Data.ParameterDirection.Input, System.Data.DbType.String, 2, FileSettings[eFileSetting.BatchPeriod]));
			return command;
		}
		private ICommand CommandFileCreateAudit()
		{
			StringBuilder sb = new StringBuilder();
			// Writes one audit row with a new GUID, AppType 10000 and FileType 172, the same type
			// as the history rows. CareType and FileName are empty, IsReSet is 0, InstNumber is
			// the quoted display value, and CoderNumber is the user ID.
			sb.Append("insert into	AUD_FileCreate ([AuditID],[AppType],[FileType],[CareType],[IsReSet],[InstSystem],[InstNumber],[BatchYear],[BatchPeriod],[DateFrom],[DateTo],[FileName],[CreateDate],[CoderNumber]) values('");
			sb.Append(Guid.NewGuid());
			sb.Append("',");
			sb.Append(10000);
			sb.Append(",");
			sb.Append(172);
			sb.Append(",'',0,@institution,");
			sb.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.InstitutionDisplay]));
			sb.Append(",@batchYear,@batchPeriod,@dateFrom,@dateTo");
			sb.Append(",'',getdate(), ");
			sb.Append(CoreController.CoreControlDetail.User.UserID);
			sb.Append(")");
			ICommand command = CreateCommand(eCommandType.TextStatement, sb.ToString(), 60);
			command.Parameters.Include(new cParameter("@institution", System.Data.ParameterDirection.Input, System.Data.DbType.Int32, 2, FileSettings[eFileSetting.InstitutionSystem]));
			command.Parameters.Include(new cParameter("@batchYear", System.Data.ParameterDirection.Input, System.Data.DbType.Int32, 4, FileSettings[eFileSetting.BatchYear]));
			command.Parameters.Include(new cParameter("@batchPeriod", System.Data.ParameterDirection.Input, System.Data.DbType.String, 2, FileSettings[eFileSetting.BatchPeriod]));
			command.Parameters.Include(new cParameter("@dateFrom", System.Data.ParameterDirection.Input, System.Data.DbType.String, 10, FileSettings[eFileSetting.DateFrom]));
			command.Parameters.Include(new cParameter("@dateTo", System.Data.ParameterDirection.Input, System.Data.DbType.String, 10, FileSettings[eFileSetting.DateTo]));
			return command;
		}
		#endregion
	}
}
