/*
 * Lists CPI_Record rows with IsDelete = 1 that have at least one audit row with ModuleType 1 and
 * Operation 5. Each row carries region and hospital codes, chart number, patient name, and the
 * user, date and time of the newest such audit entry. Fetch runs the statement that Command
 * builds. Command uses the profile date format and the user's region and hospital links as
 * cFecthDeleted_CJRRK does.
 */
using System.Data;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Common;

namespace LORLANIX.WinRecs
{
	public static class cFecthDeleted_CPI
	{
        public static DataSet Fetch(ICoreController coreController)
		{
			return cDataAccess.GetInstance().RetrieveStatement(Command(coreController));
		}

        private static ICommand Command(ICoreController coreController)
		{
            // The profile DateFormat, in its SQL form, is placed in the dbo.ConvertToDateString
            // call below.
            string datefomat = cCommonMethods.GetSQLDateFormat(coreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.DateFormat));
            StringBuilder sqlStr = new StringBuilder();
			// Columns are positional and unaliased except the name expression; inserting one
			// shifts the later positions.
			sqlStr.Append(" select r.RecordID, rl.ValidateCode, h.ValidateCode, r.ChartNumber ");
            sqlStr.Append(" , ISNULL(d.LastName, '') + ', ' + ISNULL(d.FirstName, '') + ' ' + ISNULL(d.MiddleName, '') ");
            sqlStr.Append(" , u.UserDescription ");
            sqlStr.Append($" , dbo.ConvertToDateString(aud.OperationTime, {datefomat}) ");
			// varchar(5) of style 14 keeps hh:mi, for example '09:30'; a NULL delete reason
			// becomes an empty string.
			sqlStr.Append(" , convert(varchar(5), aud.OperationTime, 14), isnull(r.DeleteReason, '')");

			// ag picks each record's latest matching audit time, and the inner join keeps only CPI
			// records that have one.
			sqlStr.Append(" from(select  RecordID, MAX(OperationTime) as MaxTime from AUD_OperationAudit with(nolock) where ModuleType = 1 and Operation = 5 group by RecordID) ag ");
			sqlStr.Append(" inner join CPI_Record r with(nolock)on r.RecordID = ag.RecordID ");
			sqlStr.Append(" left join CPI_Demographic d  with(nolock) on r.RecordID = d.RecordID ");
			// Any audit row of the record at exactly that time matches, so equal maximum times
			// list the record more than once.
			sqlStr.Append(" left join AUD_OperationAudit aud  with(nolock) on r.RecordID = aud.RecordID and aud.OperationTime = ag.MaxTime ");
			sqlStr.Append(" left outer join REGN_LookUp rl with(nolock) on rl.RecordID = r.RegionID ");
			sqlStr.Append(" left outer join HOSP_LookUp h with(nolock) on h.RecordID = r.HospitalID ");
			sqlStr.Append(" left outer join USER_Profile u with(nolock) on u.RecordID = aud.UserID ");

			// Unlike the CJRRK list, there is no profile or AppType filter here, only the IsDelete
			// flag.
			sqlStr.Append(" where r.IsDelete = 1 ");
            // With links 2 and 5 this adds "and (r.RegionID is null or r.RegionID in (0 ,2,5))";
            // with no links, regions are not filtered.
            if (coreController.CoreControlDetail.User.UserRegionProfileLinks.Count > 0)
            {
                sqlStr.Append(" and (r.RegionID is null or r.RegionID in (0 ");
                foreach (IUserProfileLink link in coreController.CoreControlDetail.User.UserRegionProfileLinks)
                {
                    sqlStr.Append(",");
                    sqlStr.Append(link.LinkID);
                }
                sqlStr.Append(")) ");
            }

            // The hospital filter follows the same pattern and is combined with the region filter
            // by AND.
            if (coreController.CoreControlDetail.User.UserHospitalProfileLinks.Count > 0)
            {
                sqlStr.Append(" and (r.HospitalID is null or r.HospitalID in (0 ");
                foreach (IUserProfileLink link in coreController.CoreControlDetail.User.UserHospitalProfileLinks)
                {
                    sqlStr.Append(",");
                    sqlStr.Append(link.LinkID);
                }
                sqlStr.Append(")) ");
            }
            return new cCommand(eCommandType.TextStatement, sqlStr.ToString());
		}
	}
}
