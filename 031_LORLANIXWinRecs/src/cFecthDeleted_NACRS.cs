/*
 * Returns, as a DataSet, the NACRS records (AppType 30000) with IsDelete 1 or 3, together with
 * their visit, demographic, status, abstract and lookup details. Each row also carries the user
 * and time of the record's newest audit row with ModuleType 30000 and Operation 5. Fetch runs the
 * text command from Command through the shared cDataAccess instance. The query mirrors the MHRS
 * version, but it includes AbstractNumber, omits the UserCode lookup, and handles nulls with 'is
 * null or' tests instead of ISNULL.
 */
using LORLANIX.Common;
using LORLANIX.DataAccess;
using System.Data;
using System.Text;
using LORLANIX.ClassInterfaces;
namespace LORLANIX.WinRecs
{
    public static class cFecthDeleted_NACRS
    {
        public static DataSet Fetch(LORLANIX.ClassInterfaces.ICoreController coreController)
        {
            DataSet ds = cDataAccess.GetInstance().RetrieveStatement(Command(coreController));

            return ds;
        }

        private static LORLANIX.ClassInterfaces.ICommand Command(LORLANIX.ClassInterfaces.ICoreController coreController)
        {
            // The profile date format, after GetSQLDateFormat, is placed unquoted into every
            // ConvertToDateString call below.
            string format = cCommonMethods.GetSQLDateFormat(coreController.CoreControlDetail.Profile.GetProfileElement(LORLANIX.ClassInterfaces.eProfileElement.DateFormat));

            StringBuilder sb = new StringBuilder();

            // Many columns are unaliased or repeat ValidateCode, so their position in this list is
            // what identifies them. Here a.AbstractNumber follows the batch-period code.
            sb.Append(" select r.AppID, r.RecordID, rl.ValidateCode, h.ValidateCode, i.ValidateCode, c.ChartNumber ");
            sb.Append(" , ISNULL(d.LastName, '') + ', ' + ISNULL(d.FirstName, '') + ' ' + ISNULL(d.MiddleName, ''), v.EncounterNumber ");
            // Pads EncounterSequence to three characters with leading zeros. For example, 12
            // becomes '012' and null becomes '000'.
            sb.Append(" , REPLACE(SPACE(3 - LEN(ISNULL(CONVERT(VARCHAR(3), v.EncounterSequence), 0))) + ISNULL(CONVERT(VARCHAR(3), EncounterSequence), 0), ' ', '0') ");
            sb.Append($", dbo.ConvertToDateString(v.VisitDate, {format}) as VisitDate ");
            sb.Append(" , v.VisitTime, a.BatchYear, lu1.ValidateCode, a.AbstractNumber ");
            sb.Append($", dbo.ConvertToDateString(s.FileCreateDate, {format}) as FileCreateDate ");
            sb.Append(" , lu2.ValidateCode, lu3.ValidateCode, lu4.ValidateCode, lu5.ValidateCode, u.UserDescription ");
            sb.Append($" , dbo.ConvertToDateString(aud.OperationTime, {format}) ");
            // Style 14 is hh:mi:ss:mmm, and varchar(5) trims it to hh:mi. For example,
            // 09:07:45:300 becomes '09:07'.
            sb.Append(" , convert(varchar(5), aud.OperationTime, 14), isnull(r.DeleteReason, ''), isnull(r.UniversalEpisodeIdentifier, '')");

            // ag holds each record's newest OperationTime for this module and operation. The inner
            // join keeps only records that have one, and aud fetches the row at that time to
            // supply its UserID.
            sb.Append(" from(select  RecordID, MAX(OperationTime) as MaxTime from AUD_OperationAudit with(nolock) where ModuleType = 30000 and Operation = 5 group by RecordID) ag ");
            sb.Append(" inner join VH_Record r with(nolock)on r.RecordID = ag.RecordID ");
            sb.Append(" left join VH_Visit v  with(nolock) on r.RecordID = v.RecordID ");
            sb.Append(" left join VH_Demographic d  with(nolock) on r.RecordID = d.RecordID ");
            sb.Append(" left join VH_Status s  with(nolock) on r.RecordID = s.RecordID ");
            sb.Append(" left join AUD_OperationAudit aud  with(nolock) on r.RecordID = aud.RecordID and aud.OperationTime = ag.MaxTime ");
            sb.Append(" left outer join NACRS_Abstract a  with(nolock) on r.RecordID = a.RecordID ");
            sb.Append(" left outer join REGN_LookUp rl with(nolock) on rl.RecordID = r.RegionID ");
            // These joins compare nullable keys directly. A record with a null HospitalID,
            // InstitutionNumber, PatientID or status value therefore gets null lookup columns
            // instead of dropping out.
            sb.Append(" left outer join HOSP_LookUp h with(nolock) on h.RecordID = r.HospitalID ");
            sb.Append(" left outer join INST_LookUp i with(nolock) on i.RecordID = v.InstitutionNumber ");
            sb.Append(" left outer join CPI_Record c with(nolock) on c.RecordID = r.PatientID ");
            sb.Append(" left outer join LU_LookUps lu1 with(nolock) on lu1.RecordID = a.BatchPeriod ");
            sb.Append(" left outer join LU_LookUps lu2 with(nolock) on lu2.RecordID = s.IsComplete ");
            sb.Append(" left outer join LU_LookUps lu3 with(nolock) on lu3.RecordID = s.IsValid ");
            sb.Append(" left outer join LU_LookUps lu4 with(nolock) on lu4.RecordID = s.IsFileCreate ");
            sb.Append(" left outer join LU_LookUps lu5 with(nolock) on lu5.RecordID = s.IsCorrect ");
            sb.Append(" left outer join USER_Profile u with(nolock) on u.RecordID = aud.UserID ");

            // A null IsDelete fails the in test, so only records with IsDelete exactly 1 or 3 are
            // listed. IsProfile may be null or 0.
            sb.Append(" where (r.IsProfile is null or r.IsProfile = 0) and r.AppType = 30000 and r.IsDelete in (1, 3) ");

            // With region links 2 and 5 the clause becomes 'and (r.RegionID is null or r.RegionID
            // in (0 ,2,5))'. This admits records with a null or 0 region alongside the linked
            // regions. With no links, no region restriction is added.
            if (coreController.CoreControlDetail.User.UserRegionProfileLinks.Count > 0)
            {
                sb.Append(" and (r.RegionID is null or r.RegionID in (0 ");

                foreach (IUserProfileLink link in coreController.CoreControlDetail.User.UserRegionProfileLinks)
                {
                    sb.Append(",");
                    sb.Append(link.LinkID);
                }

                sb.Append(")) ");
            }

            // Hospital links filter the same way and combine with the region filter by and.
            if (coreController.CoreControlDetail.User.UserHospitalProfileLinks.Count > 0)
            {
                sb.Append(" and (r.HospitalID is null or r.HospitalID in (0 ");
                foreach (IUserProfileLink link in coreController.CoreControlDetail.User.UserHospitalProfileLinks)
                {
                    sb.Append(",");
                    sb.Append(link.LinkID);
                }

                sb.Append(")) ");
            }

            return new cCommand(ClassInterfaces.eCommandType.TextStatement, sb.ToString());
        }
    }
}
