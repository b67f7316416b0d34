/*
 * Counts the live visit records an institution discharged within a date range, returning 0
 * whenever input or data is missing. Records flagged 1 in IsProfile or IsDelete are left out.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using System.Text;

namespace LORLANIX.FileCreate
{
  internal static class cGetBatchRecordCountDAD
  {
    public static int Execute(string institution, string batchDateFrom, string batchDateTo, string careType)
    {
      // An institution that parses to 0, or a date that fails IsDate, ends the call early with no
      // query.
      if (cCommonMethods.ParseLong(institution) == 0 || !cCommonMethods.IsDate(batchDateFrom) || !cCommonMethods.IsDate(batchDateTo))
        return 0;

      using (var ds = cDataAccess.GetInstance().RetrieveStatement(
        Command(institution, batchDateFrom, batchDateTo, careType)))
      {
        // A null result set or an empty first table counts as zero.
        if (ds == null || ds.Tables[0].Rows.Count == 0)
          return 0;

        return cCommonMethods.ParseInteger(ds.Tables[0].Rows[0][0].ToString());
      }
    }

    private static ICommand Command(string institution, string batchDateFrom, string batchDateTo, string careType)
    {
      StringBuilder sql = new StringBuilder();
      sql.Append(" select isnull(count(r.RecordID), 0) " +
                 " from VH_Record r inner join VH_Visit v with (nolock) on r.RecordID = v.RecordID  " +
                 " where (r.IsProfile is null or r.IsProfile = 0) and (r.IsDelete is null or r.IsDelete = 0) " +
                 " and v.InstitutionNumber = ");
      // The institution is written into the SQL as a parsed number, and the dates go through
      // FormatVarchar. BETWEEN includes both boundary dates.
      sql.Append(cCommonMethods.ParseLong(institution));
      sql.Append(" and v.DischargeDate between ");
      sql.Append(cCommonMethods.FormatVarchar(batchDateFrom));
      sql.Append(" and ");
      sql.Append(cCommonMethods.FormatVarchar(batchDateTo));

      return new cCommand(eCommandType.TextAdHocQuery, sql.ToString(), "");
    }
  }
}
