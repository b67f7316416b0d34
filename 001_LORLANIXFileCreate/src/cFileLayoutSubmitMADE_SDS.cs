/*
 * Produces the SDS submit file content for one institution and date range. Selection SQL lists
 * eligible records and counts those with validation problems, with an extra diagnosis filter when
 * CareType is "D-C19". GetBatchFileContent asks a year-specific stored procedure for preformatted
 * record rows. CheckBatchRecordLine writes those rows one by one, keeping running counters in the
 * instance properties across calls and inserting a control header whenever BatchNumber changes.
 * BatchRecordCommands returns the follow-up SQL that marks the listed records as file-created and
 * writes history and audit rows.
 */
using System;
using System.Data;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.FileCreate;

public class cFileLayoutSubmitMADE_SDS : cFileLayout
{
	/// <summary>
	/// Rows written so far by CheckBatchRecordLine. It is used to work out how many records remain
	/// when a new batch header is written.
	/// </summary>
	private int CurrentRecord { get; set; }

	/// <summary>
	/// Batch number of the last row seen. It starts at 0, so the first row whose BatchNumber parses
	/// to a nonzero value opens a header, and a first row parsing to 0 gets none.
	/// </summary>
	private int BatchNumber { get; set; }

	/// <summary>
	/// Record count placed in the most recent header: 100, or the remaining rows when 100 or fewer
	/// are left.
	/// </summary>
	private int BatchCount { get; set; }

	private int AbstractNumber { get; set; }

	internal cFileLayoutSubmitMADE_SDS(eFileCreateType fileCreateType, ICoreController coreController, IModule module, IFileSettings fileSettings)
		: base(eFileLayoutType.MADE_SDS_Submit, fileCreateType, coreController, module, fileSettings)
	{
		// The element definitions depend on the batch year setting. All counters start at zero, so
		// a new instance begins with no batch open.
		base.FileElements = cFileElementsMADE_SDS.Execute(base.FileSettings[eFileSetting.BatchYear]);
		CurrentRecord = 0;
		BatchNumber = 0;
		BatchCount = 0;
		AbstractNumber = 0;
	}

	protected override void SetFileSummary()
	{
		base.PreFileSummary = "";
		base.PostFileSummary = "";
	}

	protected override DataSet GetBatchRecordList()
	{
		return null;
	}

	protected override string GetBatchRecordListSQL()
	{
		StringBuilder stringBuilder = new StringBuilder();
		stringBuilder.Append(" select v.RecordID ");
		// Collapses the validation status into 0, 4 or 3. 16061 gives 0 and 16062 gives 4. A null
		// status is replaced by 16063 and so, like any other value, gives 3.
		stringBuilder.Append(" ,(case isnull(s.IsValid, 16063) when 16061 then 0 when 16062 then 4 else 3 end) as IsValid");
		// The custom check uses the same scheme: 16064 and 16067 give 0, and 16065 gives 4. Null,
		// replaced by 16066, or anything else gives 3.
		stringBuilder.Append(" ,(case isnull(s.IsCustomValid, 16066) when 16064 then 0 when 16067 then 0 when 16065 then 4 else 3 end) as IsCustomValid");
		// The inner joins drop any record lacking a status, visit or patient row.
		stringBuilder.Append(" from VH_Record r with (nolock) inner join VH_Status s with (nolock) on r.RecordID = s.RecordID inner join VH_Visit v with (nolock) on r.RecordID = v.RecordID inner join CPI_Record c with (nolock) on r.PatientID = c.RecordID ");
		// Only non-profile, non-deleted records of AppType 20000 with IsCorrect 16091 and
		// IsFileCreate 16081 qualify. CommandStatus later sets IsFileCreate to 16082, so records
		// already put into a file drop out of this list.
		stringBuilder.Append(" where (r.IsProfile is null or r.IsProfile = 0) and r.AppType = 20000 ");
		stringBuilder.Append(" and (r.IsDelete is null or r.IsDelete = 0) ");
		stringBuilder.Append(" and s.IsCorrect = 16091 ");
		stringBuilder.Append(" and s.IsFileCreate = 16081 ");
		stringBuilder.Append(" and v.InstitutionNumber = ");
		stringBuilder.Append(cCommonMethods.ParseLong(base.FileSettings[eFileSetting.InstitutionSystem]));
		// BETWEEN is inclusive at both ends, so visits dated DateFrom and visits dated DateTo are
		// both selected.
		stringBuilder.Append(" and v.VisitDate between ");
		stringBuilder.Append(cCommonMethods.FormatVarchar(base.FileSettings[eFileSetting.DateFrom]));
		stringBuilder.Append(" and ");
		stringBuilder.Append(cCommonMethods.FormatVarchar(base.FileSettings[eFileSetting.DateTo]));
		// Only the exact string "D-C19" adds this filter. It keeps a record only if that record
		// has a diagnosis whose ValidateCode starts with U071 or U072 and its DischargeDate, not
		// VisitDate, also falls in the date range.
		if (base.FileSettings[eFileSetting.CareType] == "D-C19")
		{
			stringBuilder.Append(" and exists (select er.RecordID ");
			stringBuilder.Append(" from VH_Record er with (nolock) inner join VH_Status es with (nolock) on er.RecordID = es.RecordID inner join VH_Visit ev with (nolock) on er.RecordID = ev.RecordID ");
			stringBuilder.Append(" left join SDS_Diagnosis dg with (nolock) on dg.RecordID = er.RecordID ");
			// Because the WHERE clause tests icd.ValidateCode, rows where these left joins find
			// nothing are dropped, so at least one matching diagnosis is required.
			stringBuilder.Append(" left join ICD_Diagnosis10 icd with (nolock) on dg.Code = icd.RecordID ");
			stringBuilder.Append(" where (er.IsProfile is null or er.IsProfile = 0) and er.AppType = 20000 ");
			stringBuilder.Append(" and (er.IsDelete is null or er.IsDelete = 0) ");
			stringBuilder.Append(" and es.IsCorrect = 16091 ");
			stringBuilder.Append(" and es.IsFileCreate = 16081 ");
			stringBuilder.Append(" and ev.InstitutionNumber = ");
			stringBuilder.Append(cCommonMethods.ParseLong(base.FileSettings[eFileSetting.InstitutionSystem]));
			stringBuilder.Append(" and ev.DischargeDate between ");
			stringBuilder.Append(cCommonMethods.FormatVarchar(base.FileSettings[eFileSetting.DateFrom]));
			stringBuilder.Append(" and ");
			stringBuilder.Append(cCommonMethods.FormatVarchar(base.FileSettings[eFileSetting.DateTo]));
			stringBuilder.Append(" and left(icd.ValidateCode, 4) in ('U071', 'U072') ");
			// This correlation ties the subquery to the outer record. Without it, EXISTS would be
			// true for every record as soon as any one record matched.
			stringBuilder.Append(" and r.RecordID = er.RecordID) ");
		}
		// Rows come back ordered by visit date, then by chart number.
		stringBuilder.Append(" order by v.VisitDate, c.ChartNumber ");
		return stringBuilder.ToString();
	}

	/// <summary>
	/// Builds the query counting selected records that fail validation. It returns an empty string,
	/// skipping the count, when AllowErrorFile is exactly "1".
	/// </summary>
	protected override string GetBatchVerifyCountSQL()
	{
		if (base.FileSettings[eFileSetting.AllowErrorFile] == "1")
		{
			return "";
		}
		StringBuilder stringBuilder = new StringBuilder();
		stringBuilder.Append(" select count(v.RecordID) ");
		stringBuilder.Append(" from VH_Record r with (nolock) inner join VH_Status s with (nolock) on r.RecordID = s.RecordID inner join VH_Visit v with (nolock) on r.RecordID = v.RecordID inner join CPI_Record c with (nolock) on r.PatientID = c.RecordID ");
		stringBuilder.Append(" where (r.IsProfile is null or r.IsProfile = 0) and r.AppType = 20000 ");
		stringBuilder.Append(" and (r.IsDelete is null or r.IsDelete = 0) ");
		stringBuilder.Append(" and s.IsCorrect = 16091 ");
		stringBuilder.Append(" and s.IsFileCreate = 16081 ");
		stringBuilder.Append(" and v.InstitutionNumber = ");
		stringBuilder.Append(cCommonMethods.ParseLong(base.FileSettings[eFileSetting.InstitutionSystem]));
		stringBuilder.Append(" and v.VisitDate between ");
		stringBuilder.Append(cCommonMethods.FormatVarchar(base.FileSettings[eFileSetting.DateFrom]));
		stringBuilder.Append(" and ");
		stringBuilder.Append(cCommonMethods.FormatVarchar(base.FileSettings[eFileSetting.DateTo]));
		// Keeps rows whose IsValid is null or not 16061, which are exactly the rows
		// GetBatchRecordListSQL reports with IsValid 3 or 4. The surrounding filters and the D-C19
		// clause repeat that query, so both look at the same records.
		stringBuilder.Append(" and (s.IsValid is null or s.IsValid != 16061) ");
		if (base.FileSettings[eFileSetting.CareType] == "D-C19")
		{
			stringBuilder.Append(" and exists (select er.RecordID ");
			stringBuilder.Append(" from VH_Record er with (nolock) inner join VH_Status es with (nolock) on er.RecordID = es.RecordID inner join VH_Visit ev with (nolock) on er.RecordID = ev.RecordID ");
			stringBuilder.Append(" left join SDS_Diagnosis dg with (nolock) on dg.RecordID = er.RecordID ");
			stringBuilder.Append(" left join ICD_Diagnosis10 icd with (nolock) on dg.Code = icd.RecordID ");
			stringBuilder.Append(" where (er.IsProfile is null or er.IsProfile = 0) and er.AppType = 20000 ");
			stringBuilder.Append(" and (er.IsDelete is null or er.IsDelete = 0) ");
			stringBuilder.Append(" and es.IsCorrect = 16091 ");
			stringBuilder.Append(" and es.IsFileCreate = 16081 ");
			stringBuilder.Append(" and ev.InstitutionNumber = ");
			stringBuilder.Append(cCommonMethods.ParseLong(base.FileSettings[eFileSetting.InstitutionSystem]));
			stringBuilder.Append(" and ev.DischargeDate between ");
			stringBuilder.Append(cCommonMethods.FormatVarchar(base.FileSettings[eFileSetting.DateFrom]));
			stringBuilder.Append(" and ");
			stringBuilder.Append(cCommonMethods.FormatVarchar(base.FileSettings[eFileSetting.DateTo]));
			stringBuilder.Append(" and left(icd.ValidateCode, 4) in ('U071', 'U072') ");
			stringBuilder.Append(" and r.RecordID = er.RecordID) ");
		}
		return stringBuilder.ToString();
	}

	protected override string GetBatchGrouperCountSQL()
	{
		return "";
	}

	protected override DataSet GetBatchFileContent()
	{
		// The coder flag is sent as "1" when the current user has IsLORLANIXCoder set, otherwise
		// "0".
		string item = "0";
		if (base.Module.CoreController.CoreControlDetail.User.IsLORLANIXCoder)
		{
			item = "1";
		}
		int nextBatchNumber = cGetNextBatchNumberSDS.Execute(base.FileSettings[eFileSetting.InstitutionSystem], base.FileSettings[eFileSetting.BatchYear], base.FileSettings[eFileSetting.BatchPeriod], base.FileSettings[eFileSetting.PeriodDateFrom], base.FileSettings[eFileSetting.PeriodDateTo]);
		string stmt = cGetStoredProcedureNameDAD.Execute("FC_MADE_SDS_Submit", base.FileSettings[eFileSetting.BatchYear]);
		ICommand command = CreateCommand(eCommandType.StoredProcedure, stmt, 60);
		// Only the first character of InstitutionDisplay is sent as the province.
		command.Parameters.Include(new cParameter("@province", ParameterDirection.Input, DbType.String, 1, cCommonMethods.Left(base.FileSettings[eFileSetting.InstitutionDisplay], 1)));
		command.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 2, base.FileSettings[eFileSetting.InstitutionSystem]));
		command.Parameters.Include(new cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, base.FileSettings[eFileSetting.BatchYear]));
		command.Parameters.Include(new cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 2, base.FileSettings[eFileSetting.BatchPeriod]));
		command.Parameters.Include(new cParameter("@dateFrom", ParameterDirection.Input, DbType.String, 10, base.FileSettings[eFileSetting.DateFrom]));
		command.Parameters.Include(new cParameter("@dateTo", ParameterDirection.Input, DbType.String, 10, base.FileSettings[eFileSetting.DateTo]));
		command.Parameters.Include(new cParameter("@careType", ParameterDirection.Input, DbType.String, 10, base.FileSettings[eFileSetting.CareType]));
		command.Parameters.Include(new cParameter("@batchNumberI", ParameterDirection.Input, DbType.Int32, 2, nextBatchNumber));
		command.Parameters.Include(new cParameter("@LORLANIXCoder", ParameterDirection.Input, DbType.Int32, 0, item));
		return cDataAccess.GetInstance().RetrieveStatement(command);
	}

	protected override void PreProcessFileHeader(cFileRecords fileRecords, int recordCount)
	{
	}

	/// <summary>
	/// Writes one output record per result row, preceded by a control header whenever the row's
	/// BatchNumber differs from the previous one. Rows need to arrive grouped by BatchNumber,
	/// because a number seen again after another one opens a second header.
	/// </summary>
	protected override void CheckBatchRecordLine(long recordID, DataRow content, cFileRecords fileRecords)
	{
		// In verify-only runs, or when there is no row, nothing is written and the counters stay
		// unchanged.
		if (cCommonMethods.ParseBoolean(base.FileSettings[eFileSetting.BatchVerifyOnly]) || content == null)
		{
			return;
		}
		string tmpBatchType = "A";
		int rowBatchNumber = cCommonMethods.ParseInteger(content["BatchNumber"].ToString());
		cCommonMethods.ParseInteger(content["AbstractNumber"].ToString());
		if (rowBatchNumber != BatchNumber)
		{
			BatchNumber = rowBatchNumber;
			BatchCount = 100;
			// Example, assuming TotalRecordCount 250 and a new batch number every 100 rows. The
			// first header sees 250 remaining and gets count 100, type A; the second sees 150 and
			// again gets 100, type A; the third sees 50 and gets 50, type B. The count is
			// TotalRecordCount minus rows already written, not a count of rows carrying this batch
			// number.
			int remainingRecords = TotalRecordCount - CurrentRecord;
			if (remainingRecords <= 100)
			{
				BatchCount = remainingRecords;
				tmpBatchType = "B";
			}
			// The header uses InstitutionDisplay as the institution. For batch years below 2015
			// the header builder returns an empty string, and that string is still passed to
			// Include.
			fileRecords.Include(cControlHeaderSubmitMADE_SDS.Execute(base.FileSettings[eFileSetting.InstitutionDisplay], base.FileSettings[eFileSetting.BatchYear], base.FileSettings[eFileSetting.BatchPeriod].PadLeft(2, '0'), BatchNumber.ToString(), BatchCount.ToString(), tmpBatchType));
		}
		// Incremented before the record is added, so the next header's remaining count already
		// treats this row as written.
		CurrentRecord++;
		StringBuilder stringBuilder = new StringBuilder();
		// The record is the 18 element columns joined in this fixed order, with no separator or
		// padding added here. Its layout is whatever the stored procedure puts in each column.
		stringBuilder.Append(content["ControlElements"].ToString());
		stringBuilder.Append(content["DemographicElements"].ToString());
		stringBuilder.Append(content["AbstractIdentificationElements"].ToString());
		stringBuilder.Append(content["NonResidentInfoElements"].ToString());
		stringBuilder.Append(content["DeathInfoElements"].ToString());
		stringBuilder.Append(content["ObstetricalInformationElements"].ToString());
		stringBuilder.Append(content["NewbornStillbornInformationElements"].ToString());
		stringBuilder.Append(content["AlternateLevelCareElements"].ToString());
		stringBuilder.Append(content["MentalHealthElements"].ToString());
		stringBuilder.Append(content["SupplementalDataElements"].ToString());
		stringBuilder.Append(content["DesignationNonALCDelayElements"].ToString());
		stringBuilder.Append(content["FacilityTransfersElements"].ToString());
		stringBuilder.Append(content["EmergencyRoomElements"].ToString());
		stringBuilder.Append(content["NewField2008_2009Elements"].ToString());
		stringBuilder.Append(content["NewField2011_2012Elements"].ToString());
		stringBuilder.Append(content["NewField2013_2014Elements"].ToString());
		stringBuilder.Append(content["NewField2014_2015Elements"].ToString());
		stringBuilder.Append(content["AlternateLevelCareElements2"].ToString());
		fileRecords.Include(stringBuilder.ToString());
	}

	protected override ICommands BatchRecordCommands()
	{
		cCommands cCommands = new cCommands();
		// Returned in this order: status update, history insert, audit insert.
		cCommands.Include(CommandStatus());
		cCommands.Include(CommandFileCreateHistory());
		cCommands.Include(CommandFileCreateAudit());
		return cCommands;
	}

	/// <summary>
	/// Updates every record in W3_FileCreateRecordList for this institution, batch year and period.
	/// Setting IsFileCreate to 16082 removes those records from the selection queries above, which
	/// require 16081.
	/// </summary>
	private ICommand CommandStatus()
	{
		StringBuilder stringBuilder = new StringBuilder();
		// SQL Server style 111 yields yyyy/mm/dd, which fits exactly in varchar(10).
		stringBuilder.Append(" update s set s.IsFileCreate = 16082, s.IsComplete = 16071, s.FileCreateDate = convert(varchar(10), GETDATE(), 111) ");
		stringBuilder.Append(" from [VH_Status] s inner join W3_FileCreateRecordList l on s.RecordID = l.RecordID ");
		stringBuilder.Append(" where l.InstitutionNumber = ");
		stringBuilder.Append(cCommonMethods.ParseLong(base.FileSettings[eFileSetting.InstitutionSystem]));
		stringBuilder.Append(" and l.BatchYear = ");
		stringBuilder.Append(cCommonMethods.ParseLong(base.FileSettings[eFileSetting.BatchYear]));
		stringBuilder.Append(" and l.BatchPeriod = ");
		stringBuilder.Append(cCommonMethods.FormatVarchar(base.FileSettings[eFileSetting.BatchPeriod]));
		return CreateCommand(eCommandType.TextStatement, stringBuilder.ToString(), 60);
	}

	/// <summary>
	/// Adds one history row, with type 182 and the current user's ID, for each record in the same
	/// W3_FileCreateRecordList set that CommandStatus updates.
	/// </summary>
	private ICommand CommandFileCreateHistory()
	{
		StringBuilder stringBuilder = new StringBuilder();
		stringBuilder.Append(" insert into [VH_FileCreateHistory] ([RecordID],[Type],[ProcessDate],[ProcessTime],[UserID]) ");
		// Style 14 gives hh:mi:ss:mmm, and varchar(5) cuts it to hours and minutes.
		stringBuilder.Append(" select [RecordID], 182, convert(varchar(10), GETDATE(), 111), convert(varchar(5), GETDATE(), 14), ");
		stringBuilder.Append(base.CoreController.CoreControlDetail.User.UserID);
		stringBuilder.Append(" from W3_FileCreateRecordList where InstitutionNumber = ");
		stringBuilder.Append(cCommonMethods.ParseLong(base.FileSettings[eFileSetting.InstitutionSystem]));
		stringBuilder.Append(" and BatchYear = ");
		stringBuilder.Append(cCommonMethods.ParseLong(base.FileSettings[eFileSetting.BatchYear]));
		stringBuilder.Append(" and BatchPeriod = ");
		stringBuilder.Append(cCommonMethods.FormatVarchar(base.FileSettings[eFileSetting.BatchPeriod]));
		return CreateCommand(eCommandType.TextStatement, stringBuilder.ToString(), 60);
	}

	private ICommand CommandFileCreateAudit()
	{
		StringBuilder stringBuilder = new StringBuilder();
		// Writes one audit row per run with a new GUID. The province code goes into InstNumber,
		// and FileName is left empty.
		stringBuilder.Append("insert into\tAUD_FileCreate ([AuditID],[AppType],[FileType],[CareType],[IsReSet],[InstSystem],[InstNumber],[BatchYear],[BatchPeriod],[DateFrom],[DateTo],[FileName],[CreateDate],[CoderNumber]) values('");
		stringBuilder.Append(Guid.NewGuid());
		stringBuilder.Append("',");
		// Values follow the column list in order. AppType 20000 matches the selection filter, and
		// FileType 182 matches the history Type.
		stringBuilder.Append(20000);
		stringBuilder.Append(",");
		stringBuilder.Append(182);
		// CareType is written as an empty string and IsReSet as 0, even when the CareType setting
		// is "D-C19".
		stringBuilder.Append(",'',0,");
		stringBuilder.Append(cCommonMethods.ParseLong(base.FileSettings[eFileSetting.InstitutionSystem]));
		stringBuilder.Append(",");
		stringBuilder.Append(cCommonMethods.FormatVarchar(base.FileSettings[eFileSetting.InstitutionDisplay]));
		stringBuilder.Append(",");
		stringBuilder.Append(cCommonMethods.ParseLong(base.FileSettings[eFileSetting.BatchYear]));
		stringBuilder.Append(",");
		stringBuilder.Append(cCommonMethods.FormatVarchar(base.FileSettings[eFileSetting.BatchPeriod]));
		stringBuilder.Append(",");
		stringBuilder.Append(cCommonMethods.FormatVarchar(base.FileSettings[eFileSetting.DateFrom]));
		stringBuilder.Append(",");
		stringBuilder.Append(cCommonMethods.FormatVarchar(base.FileSettings[eFileSetting.DateTo]));
		stringBuilder.Append(",'',getdate(), ");
		// The current user's ID fills CoderNumber.
		stringBuilder.Append(base.CoreController.CoreControlDetail.User.UserID);
		stringBuilder.Append(")");
		return CreateCommand(eCommandType.TextStatement, stringBuilder.ToString(), 60);
	}
}
