/*
 * Lists a patient's visits newest first, joining VH_Record to VH_Visit and returning RecordID,
 * EncounterNumber and PatientID, so the first row is the latest visit. Command narrows the rows by
 * region and by hospital. A positive explicit ID restricts to that ID; otherwise the user's
 * profile links from the core controller are used; with neither, no filter is added. Every form of
 * the filter also keeps rows whose region or hospital is null or 0.
 */
using System.Data;
using LORLANIX.DataAccess;
using LORLANIX.ClassInterfaces;
using System.Text;

namespace LORLANIX.EditsRules
{
    public static class cGetLatestVisit
    {
        #region Main
        public static DataSet Execute(long PatientID, long HospitalID, long RegionalID, ICoreController CoreController)
        {
            // A non-positive patient returns null without touching the database or the core
            // controller.
            if (PatientID <= 0L)
            {
                return null;
            }

            return cDataAccess.GetInstance().RetrieveStatement(Command(PatientID, HospitalID, RegionalID, CoreController));
        }

        private static ICommand Command(long PatientID, long HospitalID, long RegionalID, ICoreController CoreController)
        {
            // SQL STATEMENT
            StringBuilder strSQL = new StringBuilder();

            strSQL.AppendLine(" select r.RecordID, isnull(EncounterNumber, '') as EncounterNumber, PatientID ");
            strSQL.AppendLine(" from dbo.VH_Record r with (nolock) ");
            strSQL.AppendLine(" inner join dbo.VH_Visit v with (nolock) on r.RecordID = v.RecordID ");
            strSQL.AppendLine($" where PatientID = {PatientID}");

            // CoreController is read only when the matching explicit ID is 0 or less, so it must
            // be usable in that case.
            if (RegionalID > 0L)
            {
                strSQL.AppendLine($" and (RegionID is null or RegionID in (0, {RegionalID.ToString()})) ");
            }
            else if (CoreController.CoreControlDetail.User.UserRegionProfileLinks.Count > 0)
            {
                // Builds an in-list from the user's region links. For example, links 3 and 7 give
                // 'RegionID in (0, 3, 7)'. The leading 0 lets each link add its own comma and also
                // matches unassigned rows.
                strSQL.Append(" and (RegionID is null or RegionID in (0");

                foreach (IUserProfileLink profileLink in CoreController.CoreControlDetail.User.UserRegionProfileLinks)
                {
                    strSQL.Append($", {profileLink.LinkID.ToString()}");
                }

                strSQL.AppendLine(")) ");
            }

            if (HospitalID > 0L)
            {
                strSQL.AppendLine($" and (HospitalID is null or HospitalID in (0, {HospitalID.ToString()})) ");
            }
            else if (CoreController.CoreControlDetail.User.UserHospitalProfileLinks.Count > 0)
            {
                // Built the same way as the region list, from the user's hospital links.
                strSQL.Append(" and (HospitalID is null or HospitalID in (0");

                foreach (IUserProfileLink profileLink in CoreController.CoreControlDetail.User.UserHospitalProfileLinks)
                {
                    strSQL.Append($", {profileLink.LinkID.ToString()}");
                }

                strSQL.AppendLine(")) ");
            }

            // Visits on the same VisitDate are ordered by VisitTime, also descending.
            strSQL.Append(" order by VisitDate desc, VisitTime desc ");

            // RETURN COMMAND OBJECT
            return new cCommand(eCommandType.TextAdHocQuery, strSQL.ToString(), "");
        }
        #endregion
    }
}
