/*
 * Decides whether a reset of submitted records may go ahead for one institution, admit-date range
 * and care type. Execute first rejects bad input. It then runs the SELECT built by Command and
 * returns true only when at least one record ID comes back, showing an error message when none do.
 */
using System.Data;
using System.Text;

using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs
{
  internal static class cCheckReSetSubmitCIHI_NACRS3_FC
  {
    /// <summary>
    /// Returns false without any message when institutionNumber is 0 or either date fails IsDate;
    /// these checks run before any database call, so Command only receives dates that passed
    /// IsDate.
    /// </summary>
    public static bool Execute(int institutionNumber, string dateFrom, string dateTo, string careType)
    {

			// General Edit Checks 

			if (institutionNumber == 0 || !dateFrom.IsDate() || !dateTo.IsDate())
				return false;

			// validate if there are any records to re-set
			DataSet ds = cDataAccess.GetInstance().RetrieveStatement(Command(institutionNumber, dateFrom, dateTo, careType));

			using (ds)
			{
				// A null DataSet is treated the same as a result with no rows.
				if (ds == null || ds.Tables[0].Rows.Count == 0)
				{
					cShowMessageWindow.Execute(eMessageType.Error, "There are no records to re-set in this batch period");
					return false;
				}

				return true;

			}




		}


    /// <summary>
    /// Builds one SELECT of record IDs whose visit is at the institution with an AdmitDate
    /// inclusively between the two dates, keeping only records that are not profiles, not deleted,
    /// and have the status values below; the arguments are spliced straight into the SQL text.
    /// </summary>
    private static ICommand Command(int institutionNumber, string dateFrom, string dateTo, string careType)
    {
			StringBuilder sb = new StringBuilder();

			sb.Append(" select r.RecordID from VH_Record r with(nolock) inner join VH_Status s with(nolock) on r.RecordID = s.RecordID inner join VH_Visit v with(nolock) on r.RecordID = v.RecordID inner join CPI_Record c with(nolock) ");
			sb.Append(" on r.PatientID = c.RecordID inner join LU_MISCodes m  with(nolock) on v.MISCode = m.RecordID ");
			sb.Append(" where (r.IsProfile is null or r.IsProfile = 0) and r.AppType = 30000 ");
			sb.Append(" and (r.IsDelete is null or r.IsDelete = 0) ");
			sb.Append(" and s.IsFileCreate = 4002 ");
			sb.Append(" and (s.IsLiteSubmit is null or s.IsLiteSubmit in (0, 4552)) ");
			sb.Append(" and v.InstitutionNumber = ");
			sb.Append(institutionNumber);
			sb.Append(" and v.AdmitDate between ");
			sb.Append(dateFrom.FormatVarchar());
			sb.Append(" and ");
			sb.Append(dateTo.FormatVarchar());


			// careType adds a care-group filter, and any value other than the four shown adds
			// none, so all care groups count. With "B-C", a code whose AmCareGroup is null is also
			// dropped, since NOT IN never matches null.
			if (careType == "B-C")
				sb.Append(" and m.AmCareGroup not in ('ED', 'DS') ");
			else if (careType == "B-D")
				sb.Append(" and m.AmCareGroup = 'DS' ");
			else if (careType == "B-E")
				sb.Append(" and m.AmCareGroup = 'ED' ");
			else if (careType == "B-E-O")
			{
				// For "B-E-O" the EXISTS keeps an ED record only if one of its diagnoses has an
				// ICD code starting with one of the six listed prefixes and a prefix lookup whose
				// ValidateCode is not 'Q'; a diagnosis with no prefix fails, because null <> 'Q'
				// is not true.
				sb.Append(" and m.AmCareGroup = 'ED' ");
				sb.Append(" and exists (select er.RecordID ");
				sb.Append(" from VH_Record er with (nolock) inner join VH_Status es with(nolock) on er.RecordID = es.RecordID inner join VH_Visit ev with (nolock) on er.RecordID = ev.RecordID ");
				sb.Append(" left join LU_MISCodes em with (nolock) on ev.MISCode = em.RecordID ");
				sb.Append(" left join NACRS_Diagnosis dg with (nolock) on dg.RecordID = er.RecordID ");
				sb.Append(" left join ICD_Diagnosis10 icd with (nolock) on dg.Code = icd.RecordID ");
				sb.Append(" left join LU_LookUps lup with (nolock) on dg.Prefix = lup.RecordID ");
				sb.Append(" where (er.IsProfile is null or er.IsProfile = 0) and er.AppType = 30000 ");
				sb.Append(" and (er.IsDelete is null or er.IsDelete = 0) ");
				sb.Append(" and es.IsFileCreate = 4002 ");
				sb.Append(" and (es.IsLiteSubmit is null or es.IsLiteSubmit in (0, 4552)) ");
				sb.Append(" and em.AmCareGroup = 'ED' ");
				sb.Append(" and ev.InstitutionNumber = ");
				sb.Append(institutionNumber);
				sb.Append(" and ev.AdmitDate between ");
				sb.Append(dateFrom.FormatVarchar());
				sb.Append(" and ");
				sb.Append(dateTo.FormatVarchar());
				sb.Append(" and left(icd.ValidateCode, 4) in ('T400', 'T401', 'T402', 'T403', 'T404', 'T406') ");
				sb.Append(" and lup.ValidateCode <> 'Q' and r.RecordID = er.RecordID) ");
			}

			return new cCommand(eCommandType.TextStatement, sb.ToString());
		}
  }
}
