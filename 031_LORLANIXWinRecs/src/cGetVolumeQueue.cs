/*
 * Reads the volume print queue, one row per queue entry, with hospital code, chart number, volume
 * number, volume type code and the code of the user profile stored with the entry. Execute passes
 * the text to the data-access singleton with no exception handling, so failures reach the caller.
 */
#nullable enable

using System.Data;
using System.Text;

using LORLANIX.DataAccess;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    internal static class cGetVolumeQueue
    {
        internal static DataSet? Execute(ICoreController coreController)
        {
            return cDataAccess.GetInstance().RetrieveStatement(Command(coreController));
        }

        private static ICommand Command(ICoreController coreController)
        {
            StringBuilder sql = new();

            sql.AppendLine("select v.RecordID, ");
            sql.AppendLine("    isnull(h.UserCode, '') as [HID], ");
            sql.AppendLine("    c.ChartNumber, ");
            sql.AppendLine("    v.VolumeNumber, ");
            sql.AppendLine("    isnull(t.UserCode, 0) as [Volume Type], ");
            sql.AppendLine("    isnull(u.UserCode, '') as [Coder] ");

            // The inner join drops queue entries with no VOL_Record. The left joins keep rows
            // whose lookups are absent; those columns then show '' or 0.
            sql.AppendLine("FROM  dbo.VOL_PrintQueue q with(nolock) inner join ");
            sql.AppendLine("    dbo.VOL_Record v with(nolock)  ON q.RecordID = v.RecordID left join ");
            sql.AppendLine("    dbo.HOSP_LookUp h with(nolock) on v.HospitalID = h.RecordID left join ");
            sql.AppendLine("    dbo.CPI_Record c with(nolock)  ON v.PatientID = c.RecordID LEFT OUTER JOIN ");
            sql.AppendLine("    dbo.LU_LookUps t  with(nolock) on v.VolumeType = t.RecordID left join ");
            sql.AppendLine("    dbo.USER_Profile u with(nolock)  on q.UserID = u.RecordID ");

            // A user with hospital links sees only those hospitals plus rows with a null or 0
            // HospitalID. A user with no links gets every queue row.
            if (coreController.CoreControlDetail.User.HospitalCount > 0)
            {
                sql.Append("where (v.HospitalID is null or v.HospitalID in (0");
                foreach (IUserProfileLink tmpUserProfileLink in coreController.CoreControlDetail.User.UserHospitalProfileLinks)
                {
                    sql.Append($", {tmpUserProfileLink.LinkID.ToString()}");
                }
                sql.Append("))");
            }
            return new cCommand(eCommandType.TextStatement, sql.ToString());

        }

    }
}
