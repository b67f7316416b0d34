/*
 * Reports whether the link has another non-deleted record, with both a visit row and a status row,
 * whose visit date falls after the given date; true means at least one such later record exists.
 */
using System.Data;
using System.Text;
using Microsoft.Data.SqlClient;
using LORLANIX.DataAccess;
using LORLANIX.Common;

namespace LORLANIX.ModuleManagement
{
  internal static class cCheckAssessmentLinkFileCCRS
  {
    public static bool Execute(long linkID, long recordID, string visitDate)
    {
      // Invalid IDs, or a visitDate that cCommonMethods.IsDate rejects, return false before any
      // query runs.
      if (linkID <= 0 || recordID <= 0 || !cCommonMethods.IsDate(visitDate))
      {
        return false;
      }

      StringBuilder sql = new StringBuilder();
      // The inner join to VH_Status drops records that have no status row, so they never count as
      // later records.
      sql.Append("select r.RecordID from VH_Record r inner join VH_Visit v on r.RecordID = v.RecordID inner join VH_Status s on r.RecordID = s.RecordID ");
      sql.Append("where (r.IsDelete is null or r.IsDelete = 0) and r.LinkID = @lID and r.RecordID <> @rID and v.VisitDate > @vDate ");

      SqlCommand cmd = new SqlCommand(sql.ToString());
      cmd.Parameters.Add(new SqlParameter("@lID", linkID));
      cmd.Parameters.Add(new SqlParameter("@rID", recordID));
      cmd.Parameters.Add(new SqlParameter("@vDate", visitDate));

      using DataSet data = cDataAccess.GetInstance().RetrieveStatement(cmd);
      if (data == null || data.Tables[0].Rows.Count == 0)
      {
        return false;
      }

      return true;
    }
  }
}
