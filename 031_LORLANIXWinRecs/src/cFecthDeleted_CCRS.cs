/*
 * Lists records with AppType 200000 whose IsDelete is 1 or 3, one row per record. Each row carries
 * lookup codes, the patient name, visit data, status lookups, and the user and time of the newest
 * matching audit entry. Fetch runs the text built by Command through the shared cDataAccess
 * instance and returns the DataSet unchanged. Command reads the date format from the current
 * profile for the date columns. It narrows the result to the user's regions and hospitals when the
 * user has links of either kind.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using System.Data;
using System.Text;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Method to fetch deleted CCRSmaster visits
    /// </summary>
    public static class cFecthDeleted_CCRS
    {
        /// <summary>
        /// ccrsMaster method to fetch deleted visits
        /// </summary>
        /// <param name="coreController"></param>        
        /// <returns></returns>
        public static DataSet Fetch(ICoreController coreController)
        {
            return cDataAccess.GetInstance().RetrieveStatement(Command(coreController));
        } 

        /// <summary>
        /// ccrsMaster fetch deleted visit
        /// </summary>
        /// <returns></returns>
        private static ICommand Command(ICoreController coreController)
        {
            // The profile's date format is converted to an SQL date-format value. It is placed
            // directly into the three dbo.ConvertToDateString calls for the visit date,
            // file-create date and delete date.
            string dateFormat = cCommonMethods.GetSQLDateFormat(coreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.DateFormat));

            StringBuilder sbSelect = new StringBuilder();
            sbSelect.Append(" select r.AppID, r.RecordID, rl.ValidateCode, h.ValidateCode, i.ValidateCode, c.ChartNumber, lu6.UserCode ");
            sbSelect.Append(" , ISNULL(d.LastName, '') + ', ' + ISNULL(d.FirstName, '') + ' ' + ISNULL(d.MiddleName, ''), v.EncounterNumber ");
            // Pads the encounter sequence to three characters with leading zeros, using 0 when it
            // is null. For example, 7 becomes '  7' after SPACE(2) and then '007' after REPLACE,
            // and null becomes '000'.
            sbSelect.Append(" , REPLACE(SPACE(3 - LEN(ISNULL(CONVERT(VARCHAR(3), v.EncounterSequence), 0))) + ISNULL(CONVERT(VARCHAR(3), EncounterSequence), 0), ' ', '0') ");
            sbSelect.Append($", dbo.ConvertToDateString(v.VisitDate, {dateFormat}) as AdmitDate "); //Visit Date   
            sbSelect.Append(" , v.VisitTime, a.BatchYear, lu1.ValidateCode ");
            sbSelect.Append($", dbo.ConvertToDateString(s.FileCreateDate, {dateFormat}) as FileCreateDate "); //File Create Date
            sbSelect.Append(" , lu2.ValidateCode, lu3.ValidateCode, lu4.ValidateCode, lu5.ValidateCode, u.UserDescription ");
            sbSelect.Append($" , dbo.ConvertToDateString(aud.OperationTime, {dateFormat}) "); //Deleted Date
            // Convert style 14 gives hh:mi:ss:mmm, and varchar(5) keeps only hh:mi for the delete
            // time. Null reason and episode identifier come back as empty strings.
            sbSelect.Append(" , convert(varchar(5), aud.OperationTime, 14), isnull(r.DeleteReason, ''), isnull(r.UniversalEpisodeIdentifier, '')");
            // ag keeps, for each record, the latest OperationTime among audit rows with ModuleType
            // 200000 and Operation 5. The inner join then drops records that have no such row.
            sbSelect.Append(" from (select  RecordID, MAX(OperationTime) as MaxTime from AUD_OperationAudit with(nolock) where ModuleType = 200000 and Operation = 5 group by RecordID) ag ");
            sbSelect.Append(" inner join VH_Record r with(nolock)on r.RecordID = ag.RecordID ");
            sbSelect.Append(" left join VH_Visit v  with(nolock) on r.RecordID = v.RecordID ");
            sbSelect.Append(" left join VH_Demographic d  with(nolock) on r.RecordID = d.RecordID ");
            sbSelect.Append(" left join VH_Status s  with(nolock) on r.RecordID = s.RecordID ");
            // aud is joined back on that latest time so its user and time can be shown.
            sbSelect.Append(" left join AUD_OperationAudit aud  with(nolock) on r.RecordID = aud.RecordID and aud.OperationTime = ag.MaxTime ");
            sbSelect.Append(" left outer join CCRS_Abstract a  with(nolock) on r.RecordID = a.RecordID ");
            sbSelect.Append(" left outer join REGN_LookUp rl with(nolock) on rl.RecordID = r.RegionID ");
            // ISNULL(..., 0) on the lookup keys makes a missing id look up RecordID 0 instead of
            // null. Where no such lookup row exists, the code column is null.
            sbSelect.Append(" left outer join HOSP_LookUp h with(nolock) on h.RecordID = ISNULL(r.HospitalID, 0) ");
            sbSelect.Append(" left outer join INST_LookUp i with(nolock) on i.RecordID = ISNULL(v.InstitutionNumber, 0) ");
            sbSelect.Append(" left outer join CPI_Record c with(nolock) on c.RecordID = ISNULL(r.PatientID, 0) ");
            sbSelect.Append(" left outer join LU_LookUps lu1 with(nolock) on lu1.RecordID = ISNULL(a.BatchPeriod, 0) ");
            sbSelect.Append(" left outer join LU_LookUps lu2 with(nolock) on lu2.RecordID = ISNULL(s.IsComplete, 0) ");
            sbSelect.Append(" left outer join LU_LookUps lu3 with(nolock) on lu3.RecordID = ISNULL(s.IsValid, 0) ");
            sbSelect.Append(" left outer join LU_LookUps lu4 with(nolock) on lu4.RecordID = ISNULL(s.IsFileCreate, 0) ");
            sbSelect.Append(" left outer join LU_LookUps lu5 with(nolock) on lu5.RecordID = ISNULL(s.IsCorrect, 0) ");
            sbSelect.Append(" left outer join LU_LookUps lu6 with(nolock) on lu6.RecordID = ISNULL(r.AssessmentType, 0) ");
            sbSelect.Append(" left outer join USER_Profile u with(nolock) on u.RecordID = aud.UserID ");
            // Profile rows are excluded, and IsDelete values 1 and 3 both qualify, while the CJRRH
            // list accepts only 1.
            sbSelect.Append(" where isnull(r.IsProfile, 0) = 0 and r.AppType = 200000 and ISNULL(r.IsDelete, 0) in (1, 3)  ");

            // With no region links, the region filter is left out and every region is listed.
            // Otherwise the IN list always starts with 0, so records whose RegionID is null or 0
            // stay visible. For links 4 and 9 the text reads ' in (0 ,4,9) '.
            if (coreController.CoreControlDetail.User.UserRegionProfileLinks.Count > 0)
            {
                sbSelect.Append(" and isnull(r.RegionID, 0) in (0 ");
                foreach (IUserProfileLink linkRegion in coreController.CoreControlDetail.User.UserRegionProfileLinks)
                {
                    sbSelect.Append(",");
                    sbSelect.Append(linkRegion.LinkID);
                }
                sbSelect.Append(") ");
            }

            // The hospital filter follows the same rule using the user's hospital links. Both
            // filters apply together when both lists are non-empty.
            if (coreController.CoreControlDetail.User.UserHospitalProfileLinks.Count > 0)
            {
                sbSelect.Append(" and isnull(r.HospitalID, 0) in (0 ");
                foreach (IUserProfileLink linkfacility in coreController.CoreControlDetail.User.UserHospitalProfileLinks)
                {
                    sbSelect.Append(",");
                    sbSelect.Append(linkfacility.LinkID);
                }
                sbSelect.Append(") ");
            }

            return new cCommand(eCommandType.TextStatement, sbSelect.ToString(), "");
        } 
    }
}
