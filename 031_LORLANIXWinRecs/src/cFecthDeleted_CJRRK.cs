/*
 * Lists records in VH_Record with IsDelete = 1 and AppType 50000, excluding profile records. Each
 * row carries region, hospital, institution, chart number, patient name, visit details, status
 * lookups, and the user and time of the newest matching audit entry. Fetch runs the text statement
 * that Command builds. Command formats dates with the user's profile date format. When the user
 * has region or hospital links, it keeps only rows for those links.
 */
using System.Data;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Common;

namespace LORLANIX.WinRecs
{
	public static class cFecthDeleted_CJRRK
	{
        public static DataSet Fetch(ICoreController coreController)
		{
			return cDataAccess.GetInstance().RetrieveStatement(Command(coreController));
		}

        private static ICommand Command(ICoreController coreController)
		{
            // The profile's DateFormat is converted to its SQL form and placed in each
            // dbo.ConvertToDateString call below.
            string datefomat = cCommonMethods.GetSQLDateFormat(coreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.DateFormat));
			StringBuilder sqlStr = new StringBuilder();
			// The column order is the contract here, because names repeat (ValidateCode three
			// times, RecordID twice); inserting a column shifts the position of every later one.
			sqlStr.Append(" select r.RecordID, rl.ValidateCode, h.ValidateCode, i.ValidateCode, c.ChartNumber ");
			// Builds "Last, First Middle" with NULL parts as empty text, so LastName 'Doe',
			// FirstName NULL and MiddleName 'J' give 'Doe,  J'.
			sqlStr.Append(" ,ISNULL(d.LastName, '') + ', ' + ISNULL(d.FirstName, '') + ' ' + ISNULL(d.MiddleName, ''), v.EncounterNumber ");
			// Zero-pads EncounterSequence to three digits: 7 becomes '7', gets SPACE(2) in front
			// to make '  7', and the spaces turn into '007'; NULL becomes '0' and then '000'.
			sqlStr.Append(" ,REPLACE(SPACE(3 - LEN(ISNULL(CONVERT(VARCHAR(3), v.EncounterSequence), 0))) + ISNULL(CONVERT(VARCHAR(3), EncounterSequence), 0), ' ', '0') ");
            sqlStr.Append($", dbo.ConvertToDateString(v.VisitDate, {datefomat}) as VisitDate ");
			sqlStr.Append(" ,v.VisitTime, a.FiscalSurgeryYear, r.RecordID ");
			sqlStr.Append($", dbo.ConvertToDateString(s.FileCreateDate, {datefomat}) as FileCreateDate ");
			sqlStr.Append(" ,lu1.ValidateCode, lu2.ValidateCode, lu3.ValidateCode, lu4.ValidateCode, u.UserDescription ");
			sqlStr.Append($" , dbo.ConvertToDateString(aud.OperationTime, {datefomat}) ");
			// Style 14 gives hh:mi:ss:mmm, and varchar(5) keeps only hh:mi, for example '14:05'; a
			// NULL delete reason becomes an empty string.
			sqlStr.Append(" , convert(varchar(5), aud.OperationTime, 14), isnull(r.DeleteReason, '')");
			// ag holds, for each record, the latest OperationTime among its matching audit rows;
			// the inner join drops records that have no such row.
			sqlStr.Append(" from(select  RecordID, MAX(OperationTime) as MaxTime from AUD_OperationAudit with(nolock) where ModuleType = 50000 and Operation = 5 group by RecordID) ag ");
			sqlStr.Append(" inner join VH_Record r with(nolock)on r.RecordID = ag.RecordID ");
			sqlStr.Append(" left join VH_Visit v  with(nolock) on r.RecordID = v.RecordID ");
			sqlStr.Append(" left join VH_Demographic d  with(nolock) on r.RecordID = d.RecordID ");
			sqlStr.Append(" left join VH_Status s  with(nolock) on r.RecordID = s.RecordID ");
			// Any audit row of the record with exactly that time matches, so two rows sharing the
			// maximum time would list the record twice; several visits repeat it in the same way.
			sqlStr.Append(" left join AUD_OperationAudit aud  with(nolock) on r.RecordID = aud.RecordID and aud.OperationTime = ag.MaxTime ");
            sqlStr.Append(" left outer join CJRRK_Abstract a  with(nolock) on r.RecordID = a.RecordID ");
			sqlStr.Append(" left outer join REGN_LookUp rl with(nolock) on rl.RecordID = r.RegionID ");
			sqlStr.Append(" left outer join HOSP_LookUp h with(nolock) on h.RecordID = r.HospitalID ");
			sqlStr.Append(" left outer join INST_LookUp i with(nolock) on i.RecordID = v.InstitutionNumber ");
			sqlStr.Append(" left outer join CPI_Record c with(nolock) on c.RecordID = r.PatientID ");
			sqlStr.Append(" left outer join LU_LookUps lu1 with(nolock) on lu1.RecordID = s.IsComplete ");
			sqlStr.Append(" left outer join LU_LookUps lu2 with(nolock) on lu2.RecordID = s.IsValid ");
			sqlStr.Append(" left outer join LU_LookUps lu3 with(nolock) on lu3.RecordID = s.IsFileCreate ");
			sqlStr.Append(" left outer join LU_LookUps lu4 with(nolock) on lu4.RecordID = s.IsCorrect ");
			sqlStr.Append(" left outer join USER_Profile u with(nolock) on u.RecordID = aud.UserID ");

			sqlStr.Append(" where (r.IsProfile is null or r.IsProfile = 0) and r.AppType = 50000 and r.IsDelete = 1 ");

            // The region filter applies only when the user has region links. The list starts with
            // 0 so it is never empty, and RegionID null or 0 always passes; links 4 and 9 give "in
            // (0 ,4,9)".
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

            // Hospital links narrow rows the same way, and a record must pass both filters when
            // both lists are non-empty.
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
            // This is a plain text statement, so the date format and the link IDs are part of the
            // SQL itself.
            return new cCommand(eCommandType.TextStatement, sqlStr.ToString());
		}
	}
}
