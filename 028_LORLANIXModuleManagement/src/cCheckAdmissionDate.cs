/*
 * Checks whether an admission date is still free for a link. It looks for a non-deleted record on
 * that link whose visit has the same admit date and whose assessment type is 26041 or 26042, and
 * returns true only when none is found.
 */
using System.Text;
using Microsoft.Data.SqlClient;
using System.Data;
using LORLANIX.DataAccess;

namespace LORLANIX.ModuleManagement
{
  internal static class cCheckAdmissionDate
  {
    public static bool Execute(long linkID, string admissionDate)
    {
      // A missing link ID or an empty date skips the lookup and counts as free.
      if (linkID <= 0 || admissionDate.Length == 0)
      {
        return true;
      }

      StringBuilder sql = new StringBuilder();
      sql.Append("select r.RecordID from VH_Record r inner join VH_Visit v on r.RecordID = v.RecordID ");
      sql.Append("where r.LinkID = @lID and (r.IsDelete is null or r.IsDelete = 0) and v.AdmitDate = @AdmitDate and AssessmentType in (26041, 26042) ");

      SqlCommand cmd = new SqlCommand(sql.ToString());
      cmd.Parameters.Add(new SqlParameter("@lID", linkID));
      cmd.Parameters.Add(new SqlParameter("@AdmitDate", admissionDate));

      using DataSet data = cDataAccess.GetInstance().RetrieveStatement(cmd);
      if (data == null || data.Tables[0].Rows.Count == 0)
      {
        return true;
      }

      return false;
    }
  }
}
