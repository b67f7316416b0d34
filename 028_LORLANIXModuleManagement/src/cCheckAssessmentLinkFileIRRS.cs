using System.Data;
using System.Text;
using Microsoft.Data.SqlClient;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;


namespace LORLANIX.ModuleManagement
{
    static internal class cCheckAssessmentLinkFileIRRS
    {
        /// <summary>
        /// Check if another chart of the same link has a later visit date
        /// </summary>
        /// <param name="linkID">Link ID</param>
        /// <param name="recordID">Record ID</param>
        /// <param name="visitDate">Visit date</param>
        /// <returns>True if such a chart exists, else false</returns>
        static public bool Execute(long linkID, long recordID, string visitDate)
        {
            // Invalid keys or a visit date that is not a date give false without querying.
            if ((linkID <= 0) || (recordID <= 0) || (!cCommonMethods.IsDate(visitDate)))
                return false;

            StringBuilder sqlStatement = new StringBuilder();
            sqlStatement.Append("select r.RecordID from VH_Record r inner join VH_Visit v on r.RecordID = v.RecordID inner join VH_Status s on r.RecordID = s.RecordID ");
            // Soft-deleted rows, where IsDelete is 1, are excluded, and so is the record itself.
            // Only a strictly later visit date counts. The inner join with VH_Status also drops
            // records that have no status row.
            sqlStatement.Append("where (r.IsDelete is null or r.IsDelete = 0) and r.LinkID = @lID and r.RecordID <> @rID and v.VisitDate > @vDate ");

            SqlCommand myCommand = new SqlCommand(sqlStatement.ToString());
            myCommand.Parameters.Add(new SqlParameter("@lID", linkID));
            myCommand.Parameters.Add(new SqlParameter("@rID", recordID));
            myCommand.Parameters.Add(new SqlParameter("@vDate", visitDate));

            using (DataSet ds = cDataAccess.GetInstance().RetrieveStatement(myCommand))
            {
                // A null result counts as no later chart.
                if ((ds == null) || (ds.Tables[0].Rows.Count == 0))
                    return false;
            }

            return true;
        }
    }
}
