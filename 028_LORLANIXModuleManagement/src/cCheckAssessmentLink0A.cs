/*
 * Reports whether a link already holds another non-deleted record, with a visit row, besides the
 * given one; any such match returns true.
 */
using System.Data;
using System.Text;
using Microsoft.Data.SqlClient;
using LORLANIX.DataAccess;

namespace LORLANIX.ModuleManagement
{
  internal static class cCheckAssessmentLink0A
  {
    public static bool Execute(long linkID, long recordID)
    {
      // Non-positive IDs answer false without querying, as does a null or empty result below.
      if (linkID <= 0 || recordID <= 0)
      {
        return false;
      }

      StringBuilder sql = new StringBuilder();
      sql.Append("select r.RecordID from VH_Record r inner join VH_Visit v on r.RecordID = v.RecordID ");
      // The <> filter keeps the record being checked from matching itself.
      sql.Append("where (r.IsDelete is null or r.IsDelete = 0) and r.LinkID = @lID and r.RecordID <> @rID ");

      SqlCommand cmd = new SqlCommand(sql.ToString());
      cmd.Parameters.Add(new SqlParameter("@lID", linkID));
      cmd.Parameters.Add(new SqlParameter("@rID", recordID));

      using DataSet data = cDataAccess.GetInstance().RetrieveStatement(cmd);
      if (data == null || data.Tables[0].Rows.Count == 0)
      {
        return false;
      }

      return true;
    }
  }
}
