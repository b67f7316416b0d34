/*
 * Lists records with AppType 40000 and IsDelete equal to 1. Each record is joined to its visit,
 * demographics, status lookups, CJRRK_Abstract row, and the newest audit entry with ModuleType
 * 40000 and Operation 5. Fetch returns the DataSet produced by running Command's SQL text through
 * the shared cDataAccess instance. The shape follows cFecthDeleted_CCRS, with these differences:
 * no AppID, assessment-type lookup or episode identifier column; RecordID selected twice; and
 * lookup joins on raw ids instead of ISNULL(..., 0).
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using System.Data;
using System.Text;

namespace LORLANIX.WinRecs
{
    public static class cFecthDeleted_CJRRH
    {
        /// <summary>
        /// CJRR module deleted visits
        /// </summary>
        /// <param name="coreController"></param>
        /// <returns></returns>
        public static DataSet Fetch(ICoreController coreController)
        {
            return cDataAccess.GetInstance().RetrieveStatement(Command(coreController));
        }

        /// <summary>
        /// cjrrh visit fetch deleted
        /// </summary>
        /// <returns></returns>
        private static ICommand Command(ICoreController coreController)
        {
            // The profile's date format feeds the three dbo.ConvertToDateString calls below.
            string dateFormat = cCommonMethods.GetSQLDateFormat(coreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.DateFormat));

            StringBuilder sbSelect = new StringBuilder();
            sbSelect.Append(" select r.RecordID, rl.ValidateCode, h.ValidateCode, i.ValidateCode, c.ChartNumber ");
            sbSelect.Append(" ,ISNULL(d.LastName, '') + ', ' + ISNULL(d.FirstName, '') + ' ' + ISNULL(d.MiddleName, ''), v.EncounterNumber ");
            sbSelect.Append(" ,REPLACE(SPACE(3 - LEN(ISNULL(CONVERT(VARCHAR(3), v.EncounterSequence), 0))) + ISNULL(CONVERT(VARCHAR(3), EncounterSequence), 0), ' ', '0') ");
            sbSelect.Append($", dbo.ConvertToDateString(v.VisitDate, {dateFormat}) as VisitDate "); //Visit Date
            // r.RecordID is selected again after FiscalSurgeryYear. Callers reading by position
            // see RecordID first and again in this slot.
            sbSelect.Append(" ,v.VisitTime, a.FiscalSurgeryYear, r.RecordID ");
            sbSelect.Append($", dbo.ConvertToDateString(s.FileCreateDate, {dateFormat}) as FileCreateDate "); //File Create Date
            sbSelect.Append(" , lu1.ValidateCode, lu2.ValidateCode, lu3.ValidateCode, lu4.ValidateCode, u.UserDescription ");
            sbSelect.Append($" , dbo.ConvertToDateString(aud.OperationTime, {dateFormat}) "); //Deleted Date
            // The delete time is the hh:mi part of OperationTime: style 14 output cut to five
            // characters. A null DeleteReason becomes an empty string.
            sbSelect.Append(" , convert(varchar(5), aud.OperationTime, 14), isnull(r.DeleteReason, '')");
            // ag gives the latest qualifying audit time per record. The inner join to r keeps only
            // records that have one.
            sbSelect.Append(" from(select  RecordID, MAX(OperationTime) as MaxTime from AUD_OperationAudit with(nolock) where ModuleType = 40000 and Operation = 5 group by RecordID) ag ");
            sbSelect.Append(" inner join VH_Record r with(nolock)on r.RecordID = ag.RecordID ");
            sbSelect.Append(" left join VH_Visit v  with(nolock) on r.RecordID = v.RecordID ");
            sbSelect.Append(" left join VH_Demographic d  with(nolock) on r.RecordID = d.RecordID ");
            sbSelect.Append(" left join VH_Status s  with(nolock) on r.RecordID = s.RecordID ");
            sbSelect.Append(" left join AUD_OperationAudit aud  with(nolock) on r.RecordID = aud.RecordID and aud.OperationTime = ag.MaxTime ");
            sbSelect.Append(" left outer join CJRRK_Abstract a  with(nolock) on r.RecordID = a.RecordID ");
            sbSelect.Append(" left outer join REGN_LookUp rl with(nolock) on rl.RecordID = r.RegionID ");
            // These joins compare raw ids. A null HospitalID, InstitutionNumber, PatientID or
            // status value finds no lookup row, and its code column comes back null.
            sbSelect.Append(" left outer join HOSP_LookUp h with(nolock) on h.RecordID = r.HospitalID ");
            sbSelect.Append(" left outer join INST_LookUp i with(nolock) on i.RecordID = v.InstitutionNumber ");
            sbSelect.Append(" left outer join CPI_Record c with(nolock) on c.RecordID = r.PatientID ");
            sbSelect.Append(" left outer join LU_LookUps lu1 with(nolock) on lu1.RecordID = s.IsComplete ");
            sbSelect.Append(" left outer join LU_LookUps lu2 with(nolock) on lu2.RecordID = s.IsValid ");
            sbSelect.Append(" left outer join LU_LookUps lu3 with(nolock) on lu3.RecordID = s.IsFileCreate ");
            sbSelect.Append(" left outer join LU_LookUps lu4 with(nolock) on lu4.RecordID = s.IsCorrect ");
            sbSelect.Append(" left outer join USER_Profile u with(nolock) on u.RecordID = aud.UserID ");
            // Only IsDelete = 1 qualifies; a null or any other value fails the test. A null
            // IsProfile is accepted the same as 0.
            sbSelect.Append(" where (r.IsProfile is null or r.IsProfile = 0) and r.AppType = 40000 and r.IsDelete = 1 ");

            // A null RegionID is tested with 'is null', and 0 leads the IN list, so records
            // without a region stay visible. With region links 2 and 5 the clause reads ' and
            // (r.RegionID is null or r.RegionID in (0 ,2,5)) '.
            if (coreController.CoreControlDetail.User.UserRegionProfileLinks.Count > 0)
            {
                sbSelect.Append(" and (r.RegionID is null or r.RegionID in (0 ");
                foreach (IUserProfileLink linkRegion in coreController.CoreControlDetail.User.UserRegionProfileLinks)
                {
                    sbSelect.Append(",");
                    sbSelect.Append(linkRegion.LinkID);
                }
                sbSelect.Append(")) ");
            }

            // The hospital clause follows the same pattern. When a link list is empty, its clause
            // is left out and that dimension is not filtered.
            if (coreController.CoreControlDetail.User.UserHospitalProfileLinks.Count > 0)
            {
                sbSelect.Append(" and (r.HospitalID is null or r.HospitalID in (0 ");
                foreach (IUserProfileLink linkfacility in coreController.CoreControlDetail.User.UserHospitalProfileLinks)
                {
                    sbSelect.Append(",");
                    sbSelect.Append(linkfacility.LinkID);
                }
                sbSelect.Append(")) ");
            }

            return new cCommand(eCommandType.TextStatement, sbSelect.ToString(), "");
        }
    }
}
