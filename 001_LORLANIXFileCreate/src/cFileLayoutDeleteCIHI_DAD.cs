/*
 * Supplies the records for the DAD delete file. GetBatchRecordListSQL selects the matching visit
 * records. For each record, CheckBatchRecordLine loads it into Module, stamps several fields,
 * converts it to a fixed-length line with the FileElements chosen by batch year, and then purges
 * or closes it. BatchRecordCommands adds one AUD_FileCreate audit insert for the batch.
 */
using System;
using System.Text;
using System.Data;
using LORLANIX.Common;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.FileCreate
{
	/// <summary>
	/// CIHI DAD layout
	/// </summary>
	public class cFileLayoutDeleteCIHI_DAD : cFileLayout
	{
		#region "properties"
		#endregion

		#region "declarations"
		#endregion

		#region "initializations"
		internal cFileLayoutDeleteCIHI_DAD(eFileCreateType fileCreateType, ICoreController coreController, IModule module, IFileSettings fileSettings) : base(eFileLayoutType.DAD_CIHI_Delete, fileCreateType, coreController, module, fileSettings)
		{
			// This is null for batch years below 2013.
			FileElements = cFileElementsDeleteCIHI_DAD.Execute(FileSettings[eFileSetting.BatchYear]);
		}
		#endregion

		#region "properties [public]"
		#endregion

		#region "methods [public]"
		#endregion

		#region "methods [private]"

		protected override void SetFileSummary()
		{
			// Both summaries report the same TotalRecordCount.
			PreFileSummary = "DAD (delete): total records in batch: " + TotalRecordCount.ToString();
			PostFileSummary = "DAD (delete): final valid records in batch file: " + TotalRecordCount.ToString();
		}

		protected override System.Data.DataSet GetBatchRecordList()
		{
			return null;
		}

		/// <summary>
		/// Status codes are mapped to numbers. For IsValid, a null is treated as 2063 and yields 3,
		/// 2061 yields 0, and 2062 yields 4. For IsCustomValid, 2176 and 2179 yield 0, 2177 yields
		/// 4, and everything else, including null, yields 3.
		/// </summary>
		protected override string GetBatchRecordListSQL()
		{
			StringBuilder sb = new StringBuilder();
			sb.Append(" select v.RecordID ");
			sb.Append(" ,(case isnull(s.IsValid, 2063) when 2061 then 0 when 2062 then 4 else 3 end) as IsValid");
			sb.Append(" ,(case isnull(s.IsCustomValid, 2178) when 2176 then 0 when 2179 then 0 when 2177 then 4 else 3 end) as IsCustomValid");
			sb.Append(" from VH_Record r with (nolock) inner join VH_Status s with (nolock) on r.RecordID = s.RecordID inner join VH_Visit v with (nolock) on r.RecordID = v.RecordID inner join CPI_Record c with (nolock) on r.PatientID = c.RecordID ");
			// Only non-profile records of AppType 10000 are selected, marked with IsDelete 1 or 3,
			// carrying IsFileCreate 2082, for this institution, with a discharge date inclusively
			// between DateFrom and DateTo.
			sb.Append(" where (r.IsProfile is null or r.IsProfile = 0) and r.AppType = 10000 ");
			sb.Append(" and r.IsDelete in (1, 3) ");
			sb.Append(" and s.IsFileCreate = 2082 ");
			sb.Append(" and v.InstitutionNumber = ");
			// The institution value goes through ParseLong, so only a number is concatenated into
			// the SQL text.
			sb.Append(cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]));
			sb.Append(" and v.DischargeDate between ");
			sb.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateFrom]));
			sb.Append(" and ");
			sb.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateTo]));
			// For care type "A-C19", a record is kept only if it has a diagnosis whose
			// ValidateCode begins with U071 or U072. The subquery repeats the outer filters and is
			// correlated on r.RecordID = er.RecordID.
			if (FileSettings[eFileSetting.CareType] == "A-C19")
			{
				sb.Append(" and exists (select er.RecordID ");
				sb.Append(" from VH_Record er with (nolock) inner join VH_Status es with (nolock) on er.RecordID = es.RecordID inner join VH_Visit ev with (nolock) on er.RecordID = ev.RecordID ");
				sb.Append(" left join DAD_Diagnosis dg with (nolock) on dg.RecordID = er.RecordID ");
				sb.Append(" left join ICD_Diagnosis10 icd with (nolock) on dg.Code = icd.RecordID ");
				sb.Append(" where (er.IsProfile is null or er.IsProfile = 0) and er.AppType = 10000 ");
				sb.Append(" and er.IsDelete in (1, 3) ");
				sb.Append(" and es.IsFileCreate = 2082 ");
				sb.Append(" and ev.InstitutionNumber = ");
				sb.Append(cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]));
				sb.Append(" and ev.DischargeDate between ");
				sb.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateFrom]));
				sb.Append(" and ");
				sb.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateTo]));
				sb.Append(" and left(icd.ValidateCode, 4) in ('U071', 'U072') ");
				sb.Append(" and r.RecordID = er.RecordID) ");
			}
			// The file lines follow visit date, then chart number.
			sb.Append(" order by v.VisitDate, c.ChartNumber ");

			return sb.ToString();
		}

		protected override string GetBatchVerifyCountSQL()
		{
			return "";
		}

		protected override string GetBatchGrouperCountSQL()
		{
			return "";
		}

		protected override System.Data.DataSet GetBatchFileContent()
		{
			return null;
		}

		protected override void PreProcessFileHeader(cFileRecords fileRecords, int recordCount)
		{
		}

		/// <summary>
		/// Verify-only batches skip all record work. A record that cannot be loaded aborts with a
		/// WinRecsException naming its ID.
		/// </summary>
		protected override void CheckBatchRecordLine(long recordID, DataRow content, cFileRecords fileRecords)
		{
			if (cCommonMethods.ParseBoolean(FileSettings[eFileSetting.BatchVerifyOnly])) { return; }

			if (!cRecordFill.Execute(Module, recordID))
			{
				throw new WinRecsException(eWinRecsExceptionType.NO_RECORD, "Could not find record from batch list: " + recordID.ToString());
			}
			cRecordEdit.Execute(Module);

			// These field values are set before ConvertRecord so that the written line carries
			// them. FK10009 becomes "D" at position 17, and FK12607 gets the current local date
			// formatted as yyyy/MM/dd.
			Module.Fields["FK12606"].FieldElements[1][eFieldValueKey.System] = "2";
			Module.Fields["FK12605"].FieldElements[1][eFieldValueKey.System] = "2093";
			Module.Fields["FK10009"].FieldElements[1][eFieldValueKey.Validate] = "D";
			Module.Fields["FK12607"].FieldElements[1][eFieldValueKey.System] = System.DateTime.Now.ToString("yyyy/MM/dd");
			fileRecords.Include(FileElements.ConvertRecord(Module));

			// After the line is added, the record is purged unless the first character of its
			// FK10014 validate value is "6". Module is closed in both cases.
			if (cCommonMethods.Left(Module.Fields["FK10014"].FieldElements[1][eFieldValueKey.Validate], 1) != "6")
				Module.Purge();

			Module.Close();
		}

		/// <summary>
		/// Only the audit insert is returned.
		/// </summary>
		protected override LORLANIX.ClassInterfaces.ICommands BatchRecordCommands()
		{
			ICommands results = new cCommands();
			results.Include(CommandFileCreateAudit());
			return results;
		}

		/// <summary>
		/// Builds one AUD_FileCreate row for the batch. It uses a new GUID, AppType 10000, the
		/// DAD_CIHI_Delete enum value as FileType, an empty CareType, and IsReSet 0. The stored
		/// file name is cut to 250 characters, CreateDate comes from the server's getdate(), and
		/// CoderNumber is the current user's ID.
		/// </summary>
		private ICommand CommandFileCreateAudit()
		{
			StringBuilder sb = new StringBuilder();
			sb.Append("insert into	AUD_FileCreate ([AuditID],[AppType],[FileType],[CareType],[IsReSet],[InstSystem],[InstNumber],[BatchYear],[BatchPeriod],[DateFrom],[DateTo],[FileName],[CreateDate],[CoderNumber]) values(");
			sb.Append("'" + Guid.NewGuid() + "'");
			sb.Append(",10000");
			sb.Append("," + (int)eFileCreateType.DAD_CIHI_Delete);
			sb.Append(",''");
			sb.Append(",0");
			sb.Append("," + cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]));
			sb.Append("," + cCommonMethods.FormatVarchar(FileSettings[eFileSetting.InstitutionDisplay]));
			sb.Append("," + cCommonMethods.ParseInteger(FileSettings[eFileSetting.BatchYear]));
			sb.Append("," + cCommonMethods.FormatVarchar(FileSettings[eFileSetting.BatchPeriod]));
			sb.Append("," + cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateFrom]));
			sb.Append("," + cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateTo]));
			sb.Append("," + cCommonMethods.Left(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.FileName]), 250));
			sb.Append(", getdate(), ");
			sb.Append(CoreController.CoreControlDetail.User.UserID);
			sb.Append(")");

			return CreateCommand(eCommandType.TextStatement, sb.ToString(), 60);
		}

		public override void PostCreate()
		{
		}

		#endregion
	}
}
