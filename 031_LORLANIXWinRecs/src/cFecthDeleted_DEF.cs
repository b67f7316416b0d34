/*
 * Lists records from DEF_Record flagged as deleted, restricted to the current user's region and
 * hospital links. Fetch hands the text built by Command to RetrieveStatement and returns the
 * resulting DataSet. Each record's user and delete time come from its most recent audit row with
 * ModuleType 2070000 and Operation 5. Records that have no such audit row are not listed.
 */
using System.Data;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs
{
	public static class cFecthDeleted_DEF
	{
		#region public static DataSet Fetch(ICoreController coreController)
		/// <summary>
		/// Runs the query and returns the result set unchanged.
		/// </summary>
		public static DataSet Fetch(ICoreController coreController)
		{
			return cDataAccess.GetInstance().RetrieveStatement(Command(coreController));
        }
        #endregion

		#region private static ICommand Command(ICoreController coreController)
		/// <summary>
		/// Converts the profile's date format once and splices it unquoted into the date formatting
		/// call.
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
                "       , c.ChartNumber ");
            // The name here is "Last, First" without a middle name. Null parts become empty
            // strings.
            sb.Append("       , ISNULL(d.LastName, '') + ', ' + ISNULL(d.FirstName, '') ");
            sb.Append("       , r.DeficiencyNumber" +
				"       , u.UserDescription");
            sb.Append(" , dbo.ConvertToDateString(aud.OperationTime," + _dateTypeDateBase + ") ");
            // Style 14 cut to varchar(5) yields the "hh:mi" part of the delete time.
            sb.Append("       , convert(varchar(5), aud.OperationTime, 14)" +
				"       , isnull(r.DeleteReason, '')");

			// ag holds the latest OperationTime per record among audit rows with ModuleType
			// 2070000 and Operation 5.
			sb.Append(" from " +
				"   (select " +
				"         RecordID" +
				"       , MAX(OperationTime) as MaxTime from AUD_OperationAudit  with(nolock)" +
				"    where " +
				"         ModuleType = 2070000" +
				"    and Operation = 5" +
				"    group by" +
				"         RecordID)" +
				"       ag");
			// The inner join on ag limits the list to audited records. aud, matched on the record
			// and that latest time, supplies the user shown, and the lookups are outer joins.
			sb.Append(" inner join DEF_Record r with(nolock)" +
				" on r.RecordID = ag.RecordID" +
				" left join DEF_Demographic d with(nolock) " +
				" on r.RecordID = d.RecordID" +
				" left join AUD_OperationAudit aud  with(nolock)" +
				" on r.RecordID = aud.RecordID and aud.OperationTime = ag.MaxTime" +
				" left outer join REGN_LookUp rl with(nolock)" +
				" on rl.RecordID = r.RegionID " +
				" left outer join HOSP_LookUp h with(nolock)" +
				" on h.RecordID = r.HospitalID " +
				" left outer join CPI_Record c with(nolock)" +
				" on c.RecordID = r.PatientID " +
				" left outer join USER_Profile u with(nolock)" +
				" on u.RecordID = aud.UserID "
				);

			// Only IsDelete equal to 1 qualifies here. There is no IsProfile or AppType condition,
			// unlike the VH-based lists.
			sb.Append(" where r.IsDelete = 1 ");

			// The region restriction appears only if the user has region links. The list is seeded
			// with 0 so it is never empty, and null or 0 RegionID passes.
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

			// The hospital restriction follows the same pattern as the region one, with the same
			// null and 0 rule.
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
			return new cCommand(eCommandType.TextStatement, sb.ToString(), string.Empty);
		}
        #endregion
    }
}
