/*
 * Defines how records are selected and written for a delete batch. GetBatchRecordListSQL builds
 * the query that lists candidate record IDs with their validation states. CheckBatchRecordLine
 * then loads each listed record, marks it, converts it through the year's delete elements into one
 * file line and, unless the institution number starts with "6", purges it. The other hooks return
 * null or empty strings, so there is no separate content query, count query or batch command set.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.FileCreate
{
	public class cFileLayoutDeleteCIHI_SDS : cFileLayout
	{
		#region "Constructors"
		internal cFileLayoutDeleteCIHI_SDS(eFileCreateType fileCreateType, ICoreController coreController, IModule module, IFileSettings fileSettings)
				: base(eFileLayoutType.SDS_CIHI_Delete, fileCreateType, coreController, module, fileSettings)
		{
			FileElements = cFileElementsDeleteCIHI_SDS.Execute(FileSettings[eFileSetting.BatchYear]);
		}
		#endregion

		#region "Protected Methods"
		protected override void SetFileSummary()
		{
			// Both summaries report TotalRecordCount, so the before and after figures are always
			// equal.
			PreFileSummary = "SDS (delete): total records in batch: " + TotalRecordCount;
			PostFileSummary = "SDS (delete): final valid records in batch file: " + TotalRecordCount;
		}

		protected override DataSet GetBatchRecordList()
		{
			return null;
		}

		protected override string GetBatchRecordListSQL()
		{
			StringBuilder sqlStatement = new StringBuilder();

			sqlStatement.Append(" select v.RecordID ");
			// isnull supplies a default so that records with no status value still fall into a
			// branch; each case expression collapses the stored codes to 0, 4 or 3.
			sqlStatement.Append(" ,(case isnull(s.IsValid, 16063) when 16061 then 0 when 16062 then 4 else 3 end) as IsValid");
			sqlStatement.Append(" ,(case isnull(s.IsCustomValid, 16066) when 16064 then 0 when 16067 then 0 when 16065 then 4 else 3 end) as IsCustomValid");
			sqlStatement.Append(" from VH_Record r with (nolock) inner join VH_Status s with (nolock) on r.RecordID = s.RecordID inner join VH_Visit v with (nolock) on r.RecordID = v.RecordID inner join CPI_Record c with (nolock) on r.PatientID = c.RecordID ");
			sqlStatement.Append(" where (r.IsProfile is null or r.IsProfile = 0) and r.AppType = 20000 ");
			sqlStatement.Append(" and r.IsDelete in (1, 3) ");						// delete status rejected or submitted
			sqlStatement.Append(" and s.IsFileCreate = 16082 ");					// file create ready
			// The institution key and the date bounds are concatenated into the SQL text, and
			// between includes both DateFrom and DateTo.
			sqlStatement.Append(" and v.InstitutionNumber = " + cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]));
			sqlStatement.Append(" and v.DischargeDate between " + cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateFrom]) + " and " + cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateTo]));

			// For care type "D-C19" an exists clause repeats the main filters and keeps only
			// records with a diagnosis whose ICD ValidateCode starts with "U071" or "U072".
			if (FileSettings[eFileSetting.CareType] == "D-C19")
			{
				sqlStatement.Append(" and exists (select er.RecordID ");
				sqlStatement.Append(" from VH_Record er with (nolock) inner join VH_Status es with (nolock) on er.RecordID = es.RecordID inner join VH_Visit ev with (nolock) on er.RecordID = ev.RecordID ");
				sqlStatement.Append(" left join SDS_Diagnosis dg with (nolock) on dg.RecordID = er.RecordID ");
				sqlStatement.Append(" left join ICD_Diagnosis10 icd with (nolock) on dg.Code = icd.RecordID ");
				sqlStatement.Append(" where (er.IsProfile is null or er.IsProfile = 0) and er.AppType = 20000 ");
				sqlStatement.Append(" and er.IsDelete in (1, 3) ");						// delete status rejected or submitted
				sqlStatement.Append(" and es.IsFileCreate = 16082 ");					// file create ready
				sqlStatement.Append(" and ev.InstitutionNumber = " + cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]));
				sqlStatement.Append(" and ev.DischargeDate between " + cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateFrom]) + " and " + cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateTo]));
				sqlStatement.Append(" and left(icd.ValidateCode, 4) in ('U071', 'U072') ");
				// Joining back to the outer r.RecordID makes the subquery apply to each outer
				// record.
				sqlStatement.Append(" and r.RecordID = er.RecordID) ");
			}

			// Rows are returned by visit date and then chart number.
			sqlStatement.Append(" order by v.VisitDate, c.ChartNumber ");

			return sqlStatement.ToString();
		}

		protected override string GetBatchVerifyCountSQL()
		{
			return "";
		}

		protected override string GetBatchGrouperCountSQL()
		{
			return "";
		}

		protected override DataSet GetBatchFileContent()
		{
			return null;
		}

		protected override void PreProcessFileHeader(cFileRecords fileRecords, int recordCount)
		{

		}

		protected override void CheckBatchRecordLine(long recordID, DataRow content, cFileRecords fileRecords)
		{
			// In verify-only mode no record is loaded, changed or written.
			if (cCommonMethods.ParseBoolean(FileSettings[eFileSetting.BatchVerifyOnly]))
				return;

			// A listed record that cannot be loaded throws an exception naming its ID.
			if (!cRecordFill.Execute(Module, recordID))
				throw new WinRecsException(eWinRecsExceptionType.NO_RECORD, "Could not find record from batch list: " + recordID.ToString());

			cRecordEdit.Execute(Module);

			// These three assignments come before ConvertRecord so that the converted line is
			// built after they are set.
			Module.Fields["FK22606"].FieldElements[1][eFieldValueKey.System] = "2";

			Module.Fields["FK20009"].FieldElements[1][eFieldValueKey.Validate] = "D";

			// This format call uses the current culture, so "/" becomes that culture's date
			// separator.
			Module.Fields["FK22607"].FieldElements[1][eFieldValueKey.System] = DateTime.Now.ToString("yyyy/MM/dd");

			fileRecords.Include(FileElements.ConvertRecord(Module));

			if (cCommonMethods.Left(Module.Fields["FK20014"].FieldElements[1][eFieldValueKey.System], 1) != "6")	// SDS records for multiple patients are converted over ... only purge if a single record
				Module.Purge();

			// Close runs whether or not the record was purged.
			Module.Close();
		}

		protected override ICommands BatchRecordCommands()
		{
			return null;
		}

		public override void PostCreate()
		{

		}
		#endregion
	}
}
