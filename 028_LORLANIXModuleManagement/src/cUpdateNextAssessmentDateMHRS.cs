/*
 * Records a new assessment date as the actual next assessment date of the most recent earlier
 * assessment in the same link. Execute checks its inputs, then runs CommandFetch to find the
 * latest A1 before a1 among the link's other records. It then runs CommandUpdate, which writes a1
 * into MHRS_Abstract for rows whose A1 equals that found date. The fetch must come first because
 * the update matches on its result.
 */
using LORLANIX.DataAccess;
using Microsoft.Data.SqlClient;
using System.Data;
using System.Text;
using LORLANIX.Common;

namespace LORLANIX.ModuleManagement
{
    internal static class cUpdateNextAssessmentDateMHRS
    {
        public static void Execute(long linkID, long recordID, string a1)
        {
            // Non-positive ids, a record equal to its link, or a non-date a1 end the call before
            // any query runs.
            if (linkID <= 0 ||
                recordID <= 0 ||
                linkID == recordID ||
                !cCommonMethods.IsDate(a1))
            {
                return;
            }

            using (DataSet dsLastA1 = cDataAccess.GetInstance().RetrieveStatement(CommandFetch(linkID, recordID, a1)))
                if (dsLastA1 != null && dsLastA1.Tables[0].Rows.Count > 0)
                {
                    // max() over no matching rows still returns one row holding DBNull, so the row
                    // count alone can't show whether an earlier assessment exists; IsDate decides.
                    string lastA1 = dsLastA1.Tables[0].Rows[0][0].ToString();
                    if (cCommonMethods.IsDate(lastA1))
                        cDataAccess.GetInstance().ExecuteStatement(CommandUpdate(linkID, recordID, a1, lastA1));
                }
        }
        private static SqlCommand CommandFetch(long linkID, long recordID, string a1)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("select max(a.A1) from MHRS_SecA a with (nolock) ");
            sb.Append("inner join VH_Record r with (nolock) on a.RecordID = r.RecordID ");
            sb.Append("where r.LinkID = @lID and r.RecordID <> @rID ");
            // The comparison is strict, so an assessment dated the same as a1 is never picked as
            // the earlier one.
            sb.Append("and a.A1 < @a1");

            SqlCommand cmd = new SqlCommand(sb.ToString());
            cmd.Parameters.Add(new SqlParameter("@lID", linkID));
            cmd.Parameters.Add(new SqlParameter("@rID", recordID));
            cmd.Parameters.Add(new SqlParameter("@a1", a1));
            return cmd;
        }
        private static SqlCommand CommandUpdate(long linkID, long recordID, string a1, string lastA1)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("update ab set ab.ActualNextAssessmentDate = @a1 ");
            sb.Append("from MHRS_Abstract ab ");
            sb.Append("inner join MHRS_SecA a on ab.RecordID = a.RecordID ");
            sb.Append("inner join VH_Record r on a.RecordID = r.RecordID ");
            sb.Append("where r.LinkID = @lID and r.RecordID <> @rID ");
            // Every other linked record whose A1 equals lastA1 is updated, not just one.
            sb.Append("and a.A1 = @lastA1");

            SqlCommand cmd = new SqlCommand(sb.ToString());
            cmd.Parameters.Add(new SqlParameter("@lID", linkID));
            cmd.Parameters.Add(new SqlParameter("@rID", recordID));
            cmd.Parameters.Add(new SqlParameter("@a1", a1));
            cmd.Parameters.Add(new SqlParameter("@lastA1", lastA1));
            return cmd;
        }
    }
}
