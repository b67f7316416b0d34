/*
 * Returns a DataSet of deleted records with AppType 100000 for the current user's regions and
 * hospitals. The structure follows cFecthDeleted_OCAN, with extra encounter and visit-time
 * columns. Fetch runs the text statement from Command through RetrieveStatement. Command anchors
 * each record on its latest AUD_OperationAudit time with Operation 5. It takes batch fields from
 * VALREFEN_ClientInfo and the lu6 code from the record's AssessmentType. Most lookup joins wrap
 * the key in ISNULL(..., 0), so a null key is looked up as RecordID 0.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using System.Data;
using System.Text;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Summary description for .cFecthDeleted_VALREFEN.
    /// </summary>
    public static class cFecthDeleted_VALREFEN
    {
        /// <summary>
        /// Fetch
        /// </summary>
        /// <param name="coreController">all user's info</param>
        public static DataSet Fetch(ICoreController coreController)
        {
            // All filtering happens in SQL; Fetch only executes the command and returns the
            // DataSet.
            IDataAccess dataAccess = cDataAccess.GetInstance();
            return dataAccess.RetrieveStatement(Command(coreController));
        }

        /// <summary>
        /// Command
        /// </summary>
        /// <param name="coreController">all user's info</param>
        private static ICommand Command(ICoreController coreController)
        {
            // The user's DateFormat profile value becomes the SQL format argument for every
            // dbo.ConvertToDateString call in the select list.
            string sqlFormat = cCommonMethods.GetSQLDateFormat(coreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.DateFormat));
            StringBuilder sb = new StringBuilder();
            //get the latest delete record from AUD_OperationAudit per RecordID
            sb.Append(" select r.AppID, r.RecordID, rl.ValidateCode, h.ValidateCode, i.ValidateCode, c.ChartNumber, lu6.UserCode ");
            // The full name is built as "Last, First Middle", with missing parts turned into empty
            // strings. EncounterNumber follows as its own column.
            sb.Append(" , ISNULL(d.LastName, '') + ', ' + ISNULL(d.FirstName, '') + ' ' + ISNULL(d.MiddleName, ''), v.EncounterNumber ");
            // The encounter sequence is left-padded with zeros to three characters. For 7: '7' has
            // length 1, SPACE(2) gives two spaces, "  7" becomes "007". A null becomes '0' and
            // then "000".
            sb.Append(" , REPLACE(SPACE(3 - LEN(ISNULL(CONVERT(VARCHAR(3), v.EncounterSequence), 0))) + ISNULL(CONVERT(VARCHAR(3), EncounterSequence), 0), ' ', '0') ");
            sb.Append($", dbo.ConvertToDateString(v.VisitDate, {sqlFormat}) as VisitDate ");
            sb.Append(" , v.VisitTime, a.BatchYear, lu1.ValidateCode ");
            sb.Append($", dbo.ConvertToDateString(s.FileCreateDate, {sqlFormat}) as FileCreateDate ");
            sb.Append(" , lu2.ValidateCode, lu3.ValidateCode, lu4.ValidateCode, lu5.ValidateCode, u.UserDescription ");
            sb.Append($" , dbo.ConvertToDateString(aud.OperationTime, {sqlFormat}) ");
            // convert style 14 with varchar(5) keeps the hh:mi part of the operation time. Null
            // reason and episode identifier come back as empty strings.
            sb.Append(" , convert(varchar(5), aud.OperationTime, 14), isnull(r.DeleteReason, ''), isnull(r.UniversalEpisodeIdentifier, '')");

            // The derived table ag yields one row per RecordID with its newest Operation 5 time
            // for ModuleType 100000. Records without such a row are removed by the inner join.
            sb.Append(" from (select  RecordID, MAX(OperationTime) as MaxTime from AUD_OperationAudit with(nolock) where ModuleType = 100000 and Operation = 5 group by RecordID) ag ");
            sb.Append(" inner join VH_Record r with(nolock)on r.RecordID = ag.RecordID ");
            sb.Append(" left join VH_Visit v  with(nolock) on r.RecordID = v.RecordID ");
            sb.Append(" left join VH_Demographic d  with(nolock) on r.RecordID = d.RecordID ");
            sb.Append(" left join VH_Status s  with(nolock) on r.RecordID = s.RecordID ");
            // aud is matched on RecordID and MaxTime only, so every audit row at exactly that
            // time, of any operation, yields its own result row.
            sb.Append(" left join AUD_OperationAudit aud  with(nolock) on r.RecordID = aud.RecordID and aud.OperationTime = ag.MaxTime ");
            // a is the client-info row that supplies BatchYear and BatchPeriod.
            sb.Append(" left outer join VALREFEN_ClientInfo a  with(nolock) on r.RecordID = a.RecordID ");
            
            sb.Append(" left outer join REGN_LookUp rl with(nolock) on rl.RecordID = r.RegionID ");
            // With ISNULL(..., 0), a null key matches a lookup row whose RecordID is 0, if one
            // exists, instead of matching nothing.
            sb.Append(" left outer join HOSP_LookUp h with(nolock) on h.RecordID = ISNULL(r.HospitalID, 0) ");
            sb.Append(" left outer join INST_LookUp i with(nolock) on i.RecordID = ISNULL(v.InstitutionNumber, 0) ");
            sb.Append(" left outer join CPI_Record c with(nolock) on c.RecordID = ISNULL(r.PatientID, 0) ");
            sb.Append(" left outer join LU_LookUps lu1 with(nolock) on lu1.RecordID = ISNULL(a.BatchPeriod, 0) ");
            sb.Append(" left outer join LU_LookUps lu2 with(nolock) on lu2.RecordID = ISNULL(s.IsComplete, 0) ");
            sb.Append(" left outer join LU_LookUps lu3 with(nolock) on lu3.RecordID = ISNULL(s.IsValid, 0) ");
            sb.Append(" left outer join LU_LookUps lu4 with(nolock) on lu4.RecordID = ISNULL(s.IsFileCreate, 0) ");
            sb.Append(" left outer join LU_LookUps lu5 with(nolock) on lu5.RecordID = ISNULL(s.IsCorrect, 0) ");
            // The code column lu6 is looked up from the record's AssessmentType.
            sb.Append(" left outer join LU_LookUps lu6 with(nolock) on lu6.RecordID = ISNULL(r.AssessmentType, 0) ");
            sb.Append(" left outer join USER_Profile u with(nolock) on u.RecordID = aud.UserID ");
            // Null IsProfile counts as 0 and is kept. Null IsDelete counts as 0 and is excluded,
            // because only 1 and 3 qualify.
            sb.Append(" where isnull(r.IsProfile, 0) = 0 and r.AppType = 100000 and ISNULL(r.IsDelete, 0) in (1, 3)  ");
            // Region filtering applies only when the user has region links. isnull(RegionID, 0) in
            // (0, ...) lets null, 0 and linked regions through; links 2 and 5 give "in (0 ,2,5)".
            if (coreController.CoreControlDetail.User.UserRegionProfileLinks.Count > 0)
            {
                sb.Append(" and isnull(r.RegionID, 0) in (0 ");
                foreach (IUserProfileLink userLink in coreController.CoreControlDetail.User.UserRegionProfileLinks)
                {
                    sb.Append(",");
                    sb.Append(userLink.LinkID);
                }
                sb.Append(") ");
            }
            // The hospital clause is built the same way from the user's hospital links and is
            // skipped when there are none.
            if (coreController.CoreControlDetail.User.UserHospitalProfileLinks.Count > 0)
            {
                sb.Append(" and isnull(r.HospitalID, 0) in (0 ");
                foreach (IUserProfileLink userLink in coreController.CoreControlDetail.User.UserHospitalProfileLinks)
                {
                    sb.Append(",");
                    sb.Append(userLink.LinkID);
                }
                sb.Append(") ");
            }

            // Returned as a parameterless text statement; the link IDs are already embedded in the
            // SQL.
            return new cCommand(eCommandType.TextStatement, sb.ToString(), "");
        }
    }
}
