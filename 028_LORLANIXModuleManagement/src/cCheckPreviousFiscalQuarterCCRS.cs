/*
 * Finds the most recent earlier record for a link among assessment types 26043, 26044 and 26047.
 * It returns that record's ID and, through the out parameters, the validate codes looked up for
 * its M2a and M2b values. A return of 0 means no earlier record was found.
 */
using System.Data;
using System.Text;
using Microsoft.Data.SqlClient;
using LORLANIX.DataAccess;
using LORLANIX.Common;

namespace LORLANIX.ModuleManagement
{
  internal static class cCheckPreviousFiscalQuarterCCRS
  {
    public static long Execute(long linkID, long recordID, string visitDate, out string m2a, out string m2b)
    {
      // C# requires the out parameters to be assigned, so they are set first; the early exits then
      // hand back empty strings.
      m2a = "";
      m2b = "";
      if (linkID <= 0 || recordID <= 0)
      {
        return 0;
      }

      StringBuilder sql = new StringBuilder();
      sql.Append("select r.RecordID, a.ValidateCode, b.ValidateCode ");
      sql.Append("from dbo.VH_Record r inner join VH_Visit v on r.RecordID = v.RecordID ");
      // The left joins keep records that have no section row or no lookup match; those codes come
      // back as DBNull and read as empty strings.
      sql.Append("left join dbo.CCRS_SecM m on r.RecordID = m.RecordID ");
      sql.Append("left join dbo.LU_LookUps a on m.M2a = a.RecordID ");
      sql.Append("left join dbo.LU_LookUps b on m.M2b = b.RecordID ");
      sql.Append("where r.AssessmentType in (26043, 26044, 26047) and r.LinkID = @lID and r.RecordID <> @rID and v.VisitDate < @vDate ");
      // The newest visit comes first, and the higher record ID breaks ties on the same date, so
      // row 0 is the record chosen.
      sql.Append("order by v.VisitDate desc, r.RecordID desc ");

      SqlCommand cmd = new SqlCommand(sql.ToString());
      cmd.Parameters.Add(new SqlParameter("@lID", linkID));
      cmd.Parameters.Add(new SqlParameter("@rID", recordID));
      cmd.Parameters.Add(new SqlParameter("@vDate", visitDate));

      using DataSet data = cDataAccess.GetInstance().RetrieveStatement(cmd);
      if (data == null || data.Tables[0].Rows.Count == 0)
      {
        return 0;
      }

      m2a = data.Tables[0].Rows[0][1].ToString();
      m2b = data.Tables[0].Rows[0][2].ToString();
      return cCommonMethods.ParseLong(data.Tables[0].Rows[0][0].ToString());
    }
  }
}
