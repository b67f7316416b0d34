/*
 * Reports whether the same link has another record that is not deleted and has a visit date later
 * than the given one. It does this by joining the record, visit and status tables on RecordID.
 */
using Microsoft.Data.SqlClient;
using System.Text;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;
using LORLANIX.ModuleManagement;

namespace LORLANIX.ModuleManagement
{
    internal static class cCheckAssessmentLinkFileMHRS
    {
        public static bool Execute(long linkID, long recordID, string visitDate)
        {
            // A link or record ID of zero or below, or a visit date that is not a date, returns
            // false without querying.
            if (linkID <= 0 || recordID <= 0 || !cCommonMethods.IsDate(visitDate))
            {
                return false;
            }

            var qry = new StringBuilder();
            qry.Append("select r.RecordID from VH_Record r inner join VH_Visit v on r.RecordID = v.RecordID inner join VH_Status s on r.RecordID = s.RecordID ");
            // A null IsDelete counts as not deleted. @rID excludes the record being checked, and
            // the comparison is strictly later, so a visit on the same date does not count.
            qry.Append("where (r.IsDelete is null or r.IsDelete = 0) and r.LinkID = @lID and r.RecordID <> @rID and v.VisitDate > @vDate ");
            var command = new SqlCommand(qry.ToString());
            command.Parameters.Add(new SqlParameter("@lID", linkID));
            command.Parameters.Add(new SqlParameter("@rID", recordID));
            command.Parameters.Add(new SqlParameter("@vDate", visitDate));

            using (var ds = cDataAccess.GetInstance().RetrieveStatement(command))
            {
                // Any matching row makes the result true.
                if (ds == null || ds.Tables[0].Rows.Count == 0)
                {
                    return false;
                }
                return true;
            }
        }
    }
}
