/*
 * Lists records of app type 700000 that are flagged as deleted, with the values shown for each
 * record, limited to the current user's region and hospital links. Fetch passes the text from
 * Command to RetrieveStatement and returns the DataSet. Compared with the DAD list, it adds AppID
 * and the assessment type's UserCode, takes batch data from IRRS_Visit, and omits BatchNumber and
 * AbstractNumber. Null foreign keys are turned into 0 before joining and filtering.
 */
using System.Data;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs
{
    public static class cFecthDeleted_IRRS
    {
        #region public static DataSet Fetch(ICoreController coreController)
        /// <summary>
        /// Runs the query and returns the result set as is.
        /// </summary>
        public static DataSet Fetch(ICoreController coreController)
        {
            return cDataAccess.GetInstance().RetrieveStatement(Command(coreController));
        }
        #endregion

        #region private static ICommand Command(ICoreController coreController)
        /// <summary>
        /// Reads the date format once from the profile. Its SQL form is inserted unquoted into the
        /// three date conversions.
        /// </summary>
        private static ICommand Command(ICoreController coreController)
        {
            // HeadData DateFormat DT format
            string _dateTypeDateBase = cCommonMethods.GetSQLDateFormat(
                coreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.DateFormat));

            StringBuilder sb = new StringBuilder();

            #region Geniric SELECT
            // The first column is AppID, so every column position after it is one higher than in
            // the DAD list.
            sb.Append(" select r.AppID, r.RecordID, rl.ValidateCode, h.ValidateCode, i.ValidateCode, c.ChartNumber, lu6.UserCode ");
            sb.Append(" , ISNULL(d.LastName, '') + ', ' + ISNULL(d.FirstName, '') + ' ' + ISNULL(d.MiddleName, '')");
            sb.Append(" , v.EncounterNumber ");
            // Pads the encounter sequence to three digits. Sequence 12 becomes "012", and a null
            // becomes "000".
            sb.Append(" , REPLACE(SPACE(3 - LEN(ISNULL(CONVERT(VARCHAR(3), v.EncounterSequence), 0))) + ISNULL(CONVERT(VARCHAR(3), EncounterSequence), 0), ' ', '0') ");
            sb.Append(" , dbo.ConvertToDateString(v.VisitDate," + _dateTypeDateBase + ") as AdmitDate ");
            sb.Append(" , v.VisitTime");
            sb.Append(" , a.BatchYear, lu1.ValidateCode "); //Period
            sb.Append(", dbo.ConvertToDateString(s.FileCreateDate," + _dateTypeDateBase + ") as FileCreateDate "); 
            sb.Append(" , lu2.ValidateCode " + //s.IsComplete
                "       , lu3.ValidateCode " + //s.IsValid
                "       , lu4.ValidateCode " + //s.IsFileCreate
                "       , lu5.ValidateCode " + //s.IsCorrect
                "       , u.UserDescription");
            sb.Append(" , dbo.ConvertToDateString(aud.OperationTime," + _dateTypeDateBase + ") ");
            // Style 14 cut to five characters yields the delete time as "hh:mi".
            sb.Append(" , convert(varchar(5), aud.OperationTime, 14)");
            sb.Append(" , isnull(r.DeleteReason, ''), isnull(r.UniversalEpisodeIdentifier, '')");
            // ag gives each record's latest OperationTime among audit rows with ModuleType 700000
            // and Operation 5. The inner join keeps only records that have such a row.
            sb.Append(" from (select  RecordID, MAX(OperationTime) as MaxTime " +
                "                 from AUD_OperationAudit with(nolock) where ModuleType = 700000 and Operation = 5 group by RecordID) ag ");
            sb.Append(" inner join VH_Record r with(nolock)" +
                " on r.RecordID = ag.RecordID ");
            sb.Append(" left join VH_Visit v  with(nolock)" +
                " on r.RecordID = v.RecordID ");
            sb.Append(" left join VH_Demographic d  with(nolock)" +
                " on r.RecordID = d.RecordID ");
            sb.Append(" left join VH_Status s  with(nolock)" +
                " on r.RecordID = s.RecordID ");
            // aud, matched on the record and that latest time, supplies the user and time of the
            // delete.
            sb.Append(" left join AUD_OperationAudit aud  with(nolock)" +
                " on r.RecordID = aud.RecordID and aud.OperationTime = ag.MaxTime ");
            sb.Append(" left outer join IRRS_Visit a  with(nolock) on r.RecordID = a.RecordID ");
            sb.Append(" left outer join REGN_LookUp rl with(nolock) on rl.RecordID = r.RegionID ");
            // From here on, null keys are replaced by 0 before joining. A missing hospital,
            // institution, patient, period, status or assessment value therefore matches a lookup
            // row with RecordID 0 if one exists, and yields null otherwise.
            sb.Append(" left outer join HOSP_LookUp h with(nolock) on h.RecordID = isnull(r.HospitalID, 0) ");
            sb.Append(" left outer join INST_LookUp i with(nolock) on i.RecordID = isnull(v.InstitutionNumber, 0) ");
            sb.Append(" left outer join CPI_Record c with(nolock) on c.RecordID = isnull(r.PatientID, 0) ");
            sb.Append(" left outer join LU_LookUps lu1 with(nolock) on lu1.RecordID = isnull(a.BatchPeriod, 0) ");
            sb.Append(" left outer join LU_LookUps lu2 with(nolock) on lu2.RecordID = isnull(s.IsComplete, 0) ");
            sb.Append(" left outer join LU_LookUps lu3 with(nolock) on lu3.RecordID = isnull(s.IsValid, 0) ");
            sb.Append(" left outer join LU_LookUps lu4 with(nolock) on lu4.RecordID = isnull(s.IsFileCreate, 0) ");
            sb.Append(" left outer join LU_LookUps lu5 with(nolock) on lu5.RecordID = isnull(s.IsCorrect, 0) ");
            sb.Append(" left outer join LU_LookUps lu6 with(nolock) on lu6.RecordID = isnull(r.AssessmentType, 0) ");
            sb.Append(" left outer join USER_Profile u with(nolock) on u.RecordID = aud.UserID ");
            // Null IsProfile counts as 0 and null IsDelete as 0. Only non-profile rows of AppType
            // 700000 with IsDelete 1 or 3 remain.
            sb.Append(" where isnull(r.IsProfile, 0) = 0 and r.AppType = 700000 and ISNULL(r.IsDelete, 0) in (1, 3) ");
            // The region filter is added only when the user has region links. A null RegionID is
            // mapped to 0, which the list always contains, so links 2 and 5 give
            // "isnull(r.RegionID, 0) in (0 ,2,5)".
            if (coreController.CoreControlDetail.User.UserRegionProfileLinks.Count > 0)
            {
                sb.Append(" and isnull(r.RegionID, 0) in (0 ");
                foreach (IUserProfileLink upl in coreController.CoreControlDetail.User.UserRegionProfileLinks)
                {
                    sb.Append(",");
                    sb.Append(upl.LinkID);
                }
                sb.Append(") ");
            }

            // The same rule applies to hospitals: the filter is present only with links, and null
            // or 0 HospitalID passes it.
            if (coreController.CoreControlDetail.User.UserHospitalProfileLinks.Count > 0)
            {
                sb.Append(" and isnull(r.HospitalID, 0) in (0 ");

                foreach (IUserProfileLink upl in coreController.CoreControlDetail.User.UserHospitalProfileLinks)
                {
                    sb.Append(",");
                    sb.Append(upl.LinkID);
                }

                sb.Append(") ");
            }
            #endregion
            // Returns the query as a text statement.
            return new cCommand(eCommandType.TextStatement, sb.ToString(), string.Empty);
        }
        #endregion
    }
}
