/*
 * Resets records marked as filed for one institution, admit-date range and care type, and logs the
 * reset. Execute hands ExecuteStatements one batch built by Commands, which holds four statements
 * in a fixed order: clear flags in VH_CJRR, set VH_Status back, blank the batch year and period on
 * NACRS_Abstract, then insert one row into AUD_FileCreate. The three updates share one WHERE text
 * from WhereClause, so they pick the same records only while each FROM defines the aliases r, s, v
 * and m that the clause names.
 */
using System;
using System.Text;

using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs
{
  internal static class cReSetSubmitCIHI_NACRS3_FC
  {
    /// <summary>
    /// Does no validation of its own; the checks in cCheckReSetSubmitCIHI_NACRS3_FC.Execute are
    /// separate and are not called from here.
    /// </summary>
    public static void Execute(int institution, string institutionDisplay, string batchYear, string batchPeriod, string dateFrom, string dateTo, string careType)
    {

      cDataAccess.GetInstance().ExecuteStatements(Commands(institution, institutionDisplay, batchYear, batchPeriod, dateFrom, dateTo, careType));

    }

    /// <summary>
    /// Statements appear in the batch in Include order; the audit insert comes last and is
    /// unconditional, so it is written however many rows the updates touch.
    /// </summary>
    private static ICommands Commands(int institution, string institutionDisplay, string batchYear, string batchPeriod, string dateFrom, string dateTo, string careType)
    {
      cCommands commands = new cCommands();

      commands.Include(VH_CJRR(institution, dateFrom, dateTo, careType));
			commands.Include(VH_Status(institution, dateFrom, dateTo, careType));
			commands.Include(NACRS_Abstract(institution, dateFrom, dateTo, careType));
			commands.Include(AUD_FileCreate(institution, institutionDisplay, batchYear, batchPeriod, dateFrom, dateTo, careType));

			return commands;
    }


		/// <summary>
		/// Sets IsFile and IsCorrect to 0 on the VH_CJRR rows of matching records; a record with no
		/// VH_CJRR row is untouched because of the inner join.
		/// </summary>
		private static ICommand VH_CJRR(int institution, string dateFrom, string dateTo, string careType)
		{
			StringBuilder sb = new StringBuilder();

			sb.Append(" update c set [IsFile] = 0, [IsCorrect] = 0 ");
			sb.Append(" from VH_CJRR c with(nolock) inner join VH_Record r with(nolock) on c.RecordID = r.RecordID inner join VH_Status s with(nolock) on s.RecordID = r.RecordID inner join VH_Visit v with(nolock) on r.RecordID = v.RecordID ");
			sb.Append(" left join LU_MISCodes m with(nolock) on v.MISCode = m.RecordID ");
			sb.Append(WhereClause(institution, dateFrom, dateTo, careType));

			return new cCommand(eCommandType.TextStatement, sb.ToString());

		}


		/// <summary>
		/// Sets IsCorrect to 4011 and IsFileCreate to 4001 on each matching status row. The check
		/// query counts only rows with IsFileCreate = 4002, so once this runs these records no
		/// longer count as resettable.
		/// </summary>
		private static ICommand VH_Status(int institution, string dateFrom, string dateTo, string careType)
		{
			StringBuilder sb = new StringBuilder();

			sb.Append(" update s set IsCorrect = 4011, IsFileCreate = 4001 ");
			sb.Append(" from VH_Status s with(nolock) inner join VH_Record r with(nolock) on s.RecordID = r.RecordID inner join VH_Visit v with(nolock) on r.RecordID = v.RecordID ");
			sb.Append(" left join LU_MISCodes m with(nolock) on v.MISCode = m.RecordID ");
			sb.Append(WhereClause(institution, dateFrom, dateTo, careType));

			return new cCommand(eCommandType.TextStatement, sb.ToString());

		}

		/// <summary>
		/// Clears BatchYear and BatchPeriod on matching abstracts; VH_Status is joined so that
		/// WhereClause can refer to alias s.
		/// </summary>
		private static ICommand NACRS_Abstract(int institution, string dateFrom, string dateTo, string careType)
		{
			StringBuilder sb = new StringBuilder();

			sb.Append("update a set BatchYear = null, BatchPeriod = null ");
			sb.Append(" from NACRS_Abstract a with(nolock) inner join VH_Record r with(nolock) on a.RecordID = r.RecordID inner join VH_Visit v with(nolock) on r.RecordID = v.RecordID inner join VH_Status s with(nolock) on r.RecordID = s.RecordID ");
			sb.Append(" left join LU_MISCodes m with(nolock) on v.MISCode = m.RecordID ");
			sb.Append(WhereClause(institution, dateFrom, dateTo, careType));

			return new cCommand(eCommandType.TextStatement, sb.ToString());
		}

		/// <summary>
		/// Writes one audit row, values in the order of the column list: a new GUID as AuditID,
		/// fixed AppType 30000 and FileType 139, IsReSet 1, institution into InstSystem and
		/// institutionDisplay into InstNumber, an empty FileName, the server's getdate() as
		/// CreateDate and CoderNumber 1.
		/// </summary>
		private static ICommand AUD_FileCreate(int institution, string institutionDisplay, string batchYear, string batchPeriod, string dateFrom, string dateTo, string careType)
		{
			StringBuilder sb = new StringBuilder();

			sb.Append("insert into AUD_FileCreate ([AuditID],[AppType],[FileType],[CareType],[IsReSet],[InstSystem],[InstNumber],[BatchYear],[BatchPeriod],[DateFrom],[DateTo],[FileName],[CreateDate],[CoderNumber]) values(");
			sb.Append("'");
			sb.Append(Guid.NewGuid());
			sb.Append("'");
			sb.Append(",");
			sb.Append(30000);
			sb.Append(",");
			sb.Append(139);
			sb.Append(",");
			sb.Append(careType.FormatVarchar());
			sb.Append(",");
			sb.Append("1");
			sb.Append(",");
			sb.Append(institution);
			sb.Append(",");
			sb.Append(institutionDisplay.FormatVarchar());
			sb.Append(",");
			// A numeric year is written as a bare number, for example "2024" becomes 2024. Any
			// other text, such as "FY24" or a blank year, is written as SQL null.
			sb.Append(int.TryParse(batchYear, out int year) ? year.ToString() : "null");
			sb.Append(",");
			sb.Append(batchPeriod.FormatVarchar());
			sb.Append(",");
			sb.Append(dateFrom.FormatVarchar());
			sb.Append(",");
			sb.Append(dateTo.FormatVarchar());
			sb.Append(",");
			sb.Append("''");
			sb.Append(",");
			sb.Append("getdate()");
			sb.Append(",");
			sb.Append("1");
			sb.Append(")");

			return new cCommand(eCommandType.TextStatement, sb.ToString());

		}


		/// <summary>
		/// Returns the WHERE text for the three updates, keeping records that are not profiles,
		/// have AppType 30000, have IsLiteSubmit null, 0 or 4552, and belong to the institution
		/// with AdmitDate inclusively between dateFrom and dateTo.
		/// </summary>
		private static string WhereClause(int institution, string dateFrom, string dateTo, string careType)
		{
			StringBuilder sb = new StringBuilder();

			sb.Append(" where (r.IsProfile is null or r.IsProfile = 0) and r.AppType = 30000 ");
			sb.Append(" and (s.IsLiteSubmit is null or s.IsLiteSubmit in (0, 4552)) ");
			sb.Append(" and v.InstitutionNumber = ");
			sb.Append(institution);
			sb.Append(" and v.AdmitDate between ");
			sb.Append(dateFrom.FormatVarchar());
			sb.Append(" and ");
			sb.Append(dateTo.FormatVarchar());

			// Same care-type branches as the check query, and an unknown careType adds no filter.
			// Because m is left joined here, a visit with no matching MIS code has a null
			// AmCareGroup and is excluded by every branch that filters on it, "B-C" included.
			if (careType == "B-C")
				sb.Append(" and m.AmCareGroup not in ('ED', 'DS') ");
			else if (careType == "B-D")
				sb.Append(" and m.AmCareGroup = 'DS' ");
			else if (careType == "B-E")
				sb.Append(" and m.AmCareGroup = 'ED' ");
			else if (careType == "B-E-O")
			{
				// The EXISTS is correlated through r.RecordID = er.RecordID, so it tests the outer
				// record's own diagnoses rather than any record in the range.
				sb.Append(" and m.AmCareGroup = 'ED' ");
				sb.Append(" and exists (select er.RecordID ");
				sb.Append(" from VH_Record er with (nolock) inner join VH_Visit ev with (nolock) on er.RecordID = ev.RecordID inner join VH_Status es with(nolock) on er.RecordID = es.RecordID ");
				sb.Append(" left join LU_MISCodes em with (nolock) on ev.MISCode = em.RecordID ");
				sb.Append(" left join NACRS_Diagnosis dg with (nolock) on dg.RecordID = er.RecordID ");
				sb.Append(" left join ICD_Diagnosis10 icd with (nolock) on dg.Code = icd.RecordID ");
				sb.Append(" left join LU_LookUps lup with (nolock) on dg.Prefix = lup.RecordID ");
				sb.Append(" where (er.IsProfile is null or er.IsProfile = 0) and er.AppType = 30000 ");
				sb.Append(" and (es.IsLiteSubmit is null or es.IsLiteSubmit in (0, 4552)) ");
				sb.Append(" and em.AmCareGroup = 'ED' ");
				sb.Append(" and ev.InstitutionNumber = ");
				sb.Append(institution);
				sb.Append(" and ev.AdmitDate between ");
				sb.Append(dateFrom.FormatVarchar());
				sb.Append(" and ");
				sb.Append(dateTo.FormatVarchar());
				sb.Append(" and left(icd.ValidateCode, 4) in ('T400', 'T401', 'T402', 'T403', 'T404', 'T406') ");
				sb.Append(" and lup.ValidateCode <> 'Q' and r.RecordID = er.RecordID) ");
			}
			
			return sb.ToString();
		}

	}   
}
