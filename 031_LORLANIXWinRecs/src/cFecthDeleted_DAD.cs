/*
 * Lists records of app type 10000 that are flagged as deleted, together with the values shown for
 * each one, limited to the current user's region and hospital links. Fetch builds the query with
 * Command and returns the DataSet from RetrieveStatement. Command reads the date format from the
 * profile and the region and hospital links from the user, both through the controller. Several
 * output columns have no alias or share the name ValidateCode, so only their positions tell them
 * apart.
 */
using System.Data;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs
{
	public static class cFecthDeleted_DAD
	{
		#region public static DataSet Fetch(ICoreController coreController)
		/// <summary>
		/// Runs the query and returns its result set unchanged.
		/// </summary>
		public static DataSet Fetch(ICoreController coreController)
		{
			return cDataAccess.GetInstance().RetrieveStatement(Command(coreController));
        }
        #endregion

		#region private static ICommand Command(ICoreController coreController)
		/// <summary>
		/// Reads the profile's DateFormat once and converts it with GetSQLDateFormat. The result is
		/// spliced unquoted into each dbo.ConvertToDateString call.
		/// </summary>
		private static ICommand Command(ICoreController coreController)
        {
			// HeadData DateFormat DT format
			string _dateTypeDateBase = cCommonMethods.GetSQLDateFormat(
				coreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.DateFormat));

			StringBuilder sb = new StringBuilder();

            #region Geniric SELECT
            sb.Append(" select " +
				"         r.RecordID" +
				"       , rl.ValidateCode" +
				"       , h.ValidateCode" +
				"       , i.ValidateCode" +
                "       , c.ChartNumber ");
            // Builds the name as "Last, First Middle". Null parts become empty strings, so a last
            // name A, a first name B and no middle name give "A, B " with a trailing space.
            sb.Append("       , ISNULL(d.LastName, '') + ', ' + ISNULL(d.FirstName, '') + ' ' + ISNULL(d.MiddleName, '')" );
            sb.Append("       , v.EncounterNumber ");
            // Zero-pads the encounter sequence to three characters. Sequence 7 becomes "7",
            // SPACE(2) prefixes two spaces, and REPLACE turns them into zeros, giving "007". A
            // null sequence falls back to "0" and comes out as "000".
            sb.Append("       , REPLACE(SPACE(3 - LEN(ISNULL(CONVERT(VARCHAR(3), v.EncounterSequence), 0))) + ISNULL(CONVERT(VARCHAR(3), EncounterSequence), 0), ' ', '0') ");
            sb.Append("       , dbo.ConvertToDateString(v.VisitDate,"+ _dateTypeDateBase + ") as VisitDate ");
			sb.Append("       , v.VisitTime" +
				"       , a.BatchYear" +
				"       , lu1.ValidateCode" +
				"       , a.BatchNumber" +
				"       , a.AbstractNumber" +
                "       , dbo.ConvertToDateString(s.FileCreateDate," + _dateTypeDateBase + ") as FileCreateDate");
            sb.Append("       , lu2.ValidateCode" +
				"       , lu3.ValidateCode" +
				"       , lu4.ValidateCode" +
				"       , lu5.ValidateCode" +
				"       , u.UserDescription" +
                "       , dbo.ConvertToDateString(aud.OperationTime," + _dateTypeDateBase + ") ");
            // Style 14 formats the time as hh:mi:ss:mmm on a 24-hour clock, and varchar(5) keeps
            // only "hh:mi". For example, 14:05:33:123 becomes "14:05".
            sb.Append("       , convert(varchar(5), aud.OperationTime, 14)" +
				"       , isnull(r.DeleteReason, '')" +
				"       , isnull(r.UniversalEpisodeIdentifier, '')");
			// The derived table ag holds, per record, the latest OperationTime among audit rows
			// with ModuleType 10000 and Operation 5. The inner join below keeps only records that
			// have at least one such row.
			sb.Append(" from " +
				"   (select " +
				"         RecordID" +
				"       , MAX(OperationTime) as MaxTime" +
				"    from" +
				"         AUD_OperationAudit  with(nolock)" +
				"    where ModuleType = 10000 and Operation = 5" +
				"    group by" +
				"         RecordID) ag");
			// aud is joined on the record and that latest time, which supplies the user and the
			// timestamp shown. The remaining joins are outer joins, so a missing visit, status,
			// abstract or lookup row yields nulls rather than dropping the record.
			sb.Append(" inner join VH_Record r with(nolock)" +
				" on r.RecordID = ag.RecordID" +
				" left join VH_Visit v  with(nolock)" +
				" on r.RecordID = v.RecordID" +
				" left join VH_Demographic d  with(nolock)" +
				" on r.RecordID = d.RecordID" +
				" left join VH_Status s  with(nolock)" +
				" on r.RecordID = s.RecordID" +
				" left join AUD_OperationAudit aud  with(nolock)" +
				" on r.RecordID = aud.RecordID and aud.OperationTime = ag.MaxTime" +
				" left outer join DAD_Abstract a  with(nolock)" +
				" on r.RecordID = a.RecordID" +
				" left outer join REGN_LookUp rl with(nolock)" +
				" on rl.RecordID = r.RegionID " +
				" left outer join HOSP_LookUp h with(nolock)" +
				" on h.RecordID = r.HospitalID " +
				" left outer join INST_LookUp i with(nolock)" +
				" on i.RecordID = v.InstitutionNumber " +
				" left outer join CPI_Record c with(nolock)" +
				" on c.RecordID = r.PatientID " +
				" left outer join LU_LookUps lu1 with(nolock)" +
				" on lu1.RecordID = a.BatchPeriod " +
				" left outer join LU_LookUps lu2 with(nolock)" +
				" on lu2.RecordID = s.IsComplete" +
				" left outer join LU_LookUps lu3 with(nolock)" +
				" on lu3.RecordID = s.IsValid" +
				" left outer join LU_LookUps lu4 with(nolock)" +
				" on lu4.RecordID = s.IsFileCreate" +
				" left outer join LU_LookUps lu5 with(nolock)" +
				" on lu5.RecordID = s.IsCorrect" +
				" left outer join USER_Profile u with(nolock)" +
				" on u.RecordID = aud.UserID ");

			// Keeps non-profile rows of AppType 10000 whose IsDelete is 1 or 3.
			sb.Append(" where (r.IsProfile is null or r.IsProfile = 0) and r.AppType = 10000 and r.IsDelete in (1, 3) ");

			// The region filter is added only when the user has region links; with none, every
			// region is listed. The list starts at 0, so links 4 and 9 produce "in (0 ,4,9)", and
			// records with RegionID null or 0 also pass.
			if (coreController.CoreControlDetail.User.UserRegionProfileLinks.Count > 0)
			{
				sb.Append(" and (r.RegionID is null or r.RegionID in (0 ");
				foreach (IUserProfileLink upl in coreController.CoreControlDetail.User.UserRegionProfileLinks)
				{
					sb.Append(",");
					sb.Append(upl.LinkID);
				}
				sb.Append(")) ");
			}

			// Applies the same rule to hospitals: no hospital links means no hospital filter,
			// while null or 0 HospitalID passes whenever the filter is present.
			if (coreController.CoreControlDetail.User.UserHospitalProfileLinks.Count > 0)
			{
				sb.Append(" and (r.HospitalID is null or r.HospitalID in (0 ");

				foreach (IUserProfileLink upl in coreController.CoreControlDetail.User.UserHospitalProfileLinks)
				{
					sb.Append(",");
					sb.Append(upl.LinkID);
				}

				sb.Append(")) ");
			}
			#endregion

			// Returns the query as a text statement.
			return new cCommand(eCommandType.TextStatement, sb.ToString(), string.Empty);
		}
		#endregion
    }
}
