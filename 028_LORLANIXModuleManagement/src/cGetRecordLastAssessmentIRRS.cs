#region Using

using System.Data;
using Microsoft.Data.SqlClient;

using LORLANIX.DataAccess;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.Utility;

#endregion

namespace LORLANIX.ModuleManagement
{
    // <summary>
    // This static class gets the most recent earlier assessment of a link.
    // </summary>
    internal static class cGetRecordLastAssessmentIRRS
    {
        // <summary>
        // This method gets last assessment relative to linkID and visitDate.
        // </summary>
        // <param name="linkID">LinkID of the assessment.</param>
        // <param name="recordID">RecordID of current assessment.</param>
        // <param name="visitDate">VisitDate of current assessment.</param>
        public static cSearchResult Execute(long linkID, long recordID, string visitDate)
        {
            // null check
            if (linkID <= 0)
            {
                // A null result means "no earlier assessment", both here and when no row matches.
                return null;
            }

            // build sql
            string sSQL = "select top 1 r.AppID, r.RecordID, r.EnctrID from VH_Record r with (nolock) inner join VH_Visit v with (nolock) on r.RecordID = v.RecordID where r.LinkID = @lID and r.RecordID <> @rID and v.VisitDate <= @vDate and r.AssessmentType in (330000, 330001, 330002, 330003, 330004) order by v.VisitDate desc ";
            SqlCommand command = new SqlCommand(sSQL);

            // set parameter(s)
            SqlParameter paramLID = new SqlParameter("@lID", linkID);
            command.Parameters.Add(paramLID);

            SqlParameter paramRID = new SqlParameter("@rID", recordID);
            command.Parameters.Add(paramRID);

            // The visit date is sent as a string, so its format must be one SQL Server can convert
            // for the comparison with VisitDate.
            SqlParameter paramVisitDate = new SqlParameter("@vDate", visitDate);
            command.Parameters.Add(paramVisitDate);

            // get the result
            using (DataSet ds = cDataAccess.GetInstance().RetrieveStatement(command))
            {
                // return value
                if (ds == null || ds.Tables[0].Rows.Count == 0)
                {
                    return null;
                }
                else
                {
                    eModuleID moduleID = cCommonMethods.ParseEnum<eModuleID>(ds.Tables[0].Rows[0][0].ToString(), eModuleID.None);

                    long RecordID = cCommonMethods.ParseLong(ds.Tables[0].Rows[0][1].ToString());
                    long EnctrID = cCommonMethods.ParseLong(ds.Tables[0].Rows[0][2].ToString());

                    // The link ID passed in is echoed back. RecordID and EnctrID come from the
                    // row, parsed by ParseLong.
                    return (new cSearchResult(RecordID, moduleID, linkID, EnctrID));
                }
            }
        }
    }
}
