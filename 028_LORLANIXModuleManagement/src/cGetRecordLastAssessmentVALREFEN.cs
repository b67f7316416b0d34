/*
 * Finds the most recent other record sharing a link ID and returns its module ID and record ID as
 * a cSearchResult. Records are ranked by visit date, newest first, optionally limited to visits on
 * or before a given date. The record being edited is excluded by its own ID. Returns null when the
 * link is unset or nothing matches.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utility;

namespace LORLANIX.ModuleManagement
{
    internal static class cGetRecordLastAssessmentVALREFEN
    {
        public static cSearchResult Execute(long linkID, long recordID, string visitDate)
        {
            return GetRecordID(linkID, recordID, visitDate);
        }

        public static cSearchResult Execute(long linkID, long recordID)
        {
            // An empty visitDate means no date bound, so this overload searches all visits of the
            // link.
            return GetRecordID(linkID, recordID, "");
        }

        public static cSearchResult GetRecordID(long linkID, long recordID, string visitDate)
        {
            if (linkID <= 0)
                return null;

            System.Text.StringBuilder query = new System.Text.StringBuilder();
            query.Append(" select top 1 r.AppID, r.RecordID ");
            // The inner join means records without a VH_Visit row are never candidates.
            query.Append(" from VH_Record r with (nolock) inner join VH_Visit v with (nolock) on r.RecordID = v.RecordID ");
            query.Append(" where r.LinkID = @lID and r.RecordID <> @rID ");
            if (visitDate.Length > 0)
                query.Append(" and v.VisitDate <= @vDate ");
            // top 1 with descending VisitDate picks the latest. Records sharing that date have no
            // further ordering, so which one is returned is not fixed.
            query.Append(" order by v.VisitDate desc ");

            //-- parameters --//
            Microsoft.Data.SqlClient.SqlCommand command = new Microsoft.Data.SqlClient.SqlCommand(query.ToString());
            command.Parameters.Add(new Microsoft.Data.SqlClient.SqlParameter("@lID", linkID));
            command.Parameters.Add(new Microsoft.Data.SqlClient.SqlParameter("@rID", recordID));
            // @vDate is added in both cases. When the date clause is left out, the query text
            // simply does not reference it.
            command.Parameters.Add(new Microsoft.Data.SqlClient.SqlParameter("@vDate", visitDate));

            using (System.Data.DataSet ds = cDataAccess.GetInstance().RetrieveStatement(command))
            {
                if (ds == null || ds.Tables[0].Rows.Count == 0)
                    return null;

                //-- create search result instance --//
                eModuleID moduleID = Common.cCommonMethods.ParseEnum(ds.Tables[0].Rows[0][0].ToString(), eModuleID.None);
                // Arguments are record ID, parsed module ID, the link ID passed in, and 0.
                cSearchResult searchResult = new cSearchResult(Common.cCommonMethods.ParseLong(ds.Tables[0].Rows[0][1].ToString()), moduleID, linkID, 0);

                return searchResult;
            }
        }
    }
}
