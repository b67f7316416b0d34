/*
 * Finds the most recent record on a link other than a given record and returns its RecordID
 * together with its AppID parsed as an eModuleID. The visit date can optionally be bounded from
 * above.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.Utility;
using System.Data;
using Microsoft.Data.SqlClient;
using System.Text;

namespace LORLANIX.ModuleManagement
{
    internal static class cGetRecordLastAssessmentMHRS
    {
        public static cSearchResult Execute(long linkID, long recordID, string visitDate)
        {
            return GetRecordID(linkID, recordID, visitDate);
        }

        /// <summary>
        /// Passing "" leaves out the date condition, so records at any visit date qualify.
        /// </summary>
        public static cSearchResult Execute(long linkID, long recordID)
        {
            return GetRecordID(linkID, recordID, "");
        }
        private static cSearchResult GetRecordID(long linkID, long recordID, string visitDate)
        {
            // A link ID of zero or below returns null without querying.
            if (linkID <= 0)
            {
                return null;
            }

            StringBuilder qry = new StringBuilder();
            qry.Append(" select top 1 r.AppID, r.RecordID ");
            qry.Append(" from VH_Record r with (nolock) inner join VH_Visit v with (nolock) on r.RecordID = v.RecordID ");
            qry.Append(" where r.LinkID = @lID and r.RecordID <> @rID ");
            // The bound is inclusive. With @vDate "2020/05/01", visits on that date or earlier
            // qualify, and ordering by VisitDate descending with top 1 picks the latest of them.
            if (visitDate.Length > 0)
            {
                qry.Append(" and v.VisitDate <= @vDate ");
            }
            qry.Append(" order by v.VisitDate desc ");
            SqlCommand command = new SqlCommand(qry.ToString());
            command.Parameters.Add(new SqlParameter("@lID", linkID));
            command.Parameters.Add(new SqlParameter("@rID", recordID));
            // @vDate is added in both cases, even when the statement does not use it.
            command.Parameters.Add(new SqlParameter("@vDate", visitDate));

            using (DataSet ds = cDataAccess.GetInstance().RetrieveStatement(command))
            {
                if (ds == null || ds.Tables[0].Rows.Count == 0)
                {
                    return null;
                }
                // An AppID that does not parse gives eModuleID.None, which the callers treat the
                // same as no result.
                eModuleID currentModuleID = cCommonMethods.ParseEnum<eModuleID>(ds.Tables[0].Rows[0][0].ToString(), eModuleID.None);
                // The result holds the found record ID, its module ID and the link ID that was
                // searched, with 0 as the last argument.
                return new cSearchResult(cCommonMethods.ParseLong(ds.Tables[0].Rows[0][1].ToString()), currentModuleID, linkID, 0);
            }
        }
    }
}
