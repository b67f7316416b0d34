/*
 * Finds the highest batch number already assigned to DAD abstracts for an institution's visits
 * discharged in a date range, and returns that value without adding one. When no batch exists yet,
 * a closed flag for the year and period makes the answer 1; otherwise the answer is 0.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using System.Text;

namespace LORLANIX.FileCreate
{
  internal static class cGetNextBatchNumberDAD
  {
    public static int Execute(string institution, string batchYear, string batchPeriod, string batchDateFrom, string batchDateTo)
    {
      // A bad institution or date returns 0 before the closed flag is read.
      if (cCommonMethods.ParseLong(institution) == 0 || !cCommonMethods.IsDate(batchDateFrom) || !cCommonMethods.IsDate(batchDateTo))
        return 0;

      // For example, year "2020" and period "3" give the element name "BatchClosed_2020_03".
      string elementName = "BatchClosed_" + batchYear + "_" + batchPeriod.PadLeft(2, '0');

      //check if closed
      int batchClosed = cCommonMethods.ParseInteger(cSelectInstitutionElement.Execute(
        cCommonMethods.ParseLong(institution), elementName));

      int result = 0;

      using (var ds = cDataAccess.GetInstance().RetrieveStatement(
        Command(institution, batchDateFrom, batchDateTo)))
      {
        // The result stays 0 on a null or empty result set, and the closed check below treats that
        // the same as no batches.
        if (ds != null && ds.Tables[0].Rows.Count > 0)
          result = cCommonMethods.ParseInteger(ds.Tables[0].Rows[0][0].ToString());
      }

      //if it has been closed already and there are no batches,
      //always start the batch number with 1
      if (result == 0 && batchClosed > 0)
        return 1;

      // A nonzero maximum is returned unchanged whether or not the period is closed.
      return result;
    }

    private static ICommand Command(string institution, string batchDateFrom, string batchDateTo)
    {
      StringBuilder sql = new StringBuilder();
      sql.Append(" select isnull(max(a.BatchNumber), 0) " +
                 " from VH_Visit v with (nolock) inner join DAD_Abstract a with (nolock) on v.RecordID = a.RecordID  " +
                 " where v.InstitutionNumber = ");
      sql.Append(cCommonMethods.ParseLong(institution));
      sql.Append(" and v.DischargeDate between ");
      sql.Append(cCommonMethods.FormatVarchar(batchDateFrom));
      sql.Append(" and ");
      sql.Append(cCommonMethods.FormatVarchar(batchDateTo));

      return new cCommand(eCommandType.TextAdHocQuery, sql.ToString(), "");
    }
  }
}
