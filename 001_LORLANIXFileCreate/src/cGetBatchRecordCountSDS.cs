/*
 * Counts the visits discharged within a date range for one institution by running an ad hoc SQL
 * count.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.FileCreate
{
    internal static class cGetBatchRecordCountSDS
    {

        public static int Execute(string institution, string batchDateFrom, string batchDateTo, string careType)
        {
            // If the institution parses to 0, or either the from or the to value is not a date,
            // this returns 0 without touching the database.
            if (cCommonMethods.ParseLong(institution) == 0 || !cCommonMethods.IsDate(batchDateFrom) || !cCommonMethods.IsDate(batchDateTo)) return 0;
            System.Data.DataSet ds = cDataAccess.GetInstance().RetrieveStatement(Command(institution, batchDateFrom, batchDateTo, careType));
            using (ds)
            {
                // A null result or an empty first table also counts as 0. Otherwise the single
                // cell of the first row is parsed.
                if (ds == null || ds.Tables[0].Rows.Count == 0) return 0;
                return cCommonMethods.ParseInteger(ds.Tables[0].Rows[0][0].ToString());
            }
        }

        private static ICommand Command(string institution, string batchDateFrom, string batchDateTo, string careType)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append(" select isnull(count(v.RecordID), 0) ");
            sb.Append(" from VH_Record r with (nolock) inner join VH_Visit v with (nolock) on r.RecordID = v.RecordID  ");
            // Profile and deleted records are excluded, and a null flag is treated the same as 0.
            sb.Append(" where (r.IsProfile is null or r.IsProfile = 0) and (r.IsDelete is null or r.IsDelete = 0) ");

            sb.Append(" and v.InstitutionNumber = ");
            sb.Append(cCommonMethods.ParseLong(institution));
            // BETWEEN includes both end dates.
            sb.Append(" and v.DischargeDate between ");
            sb.Append(cCommonMethods.FormatVarchar(batchDateFrom));
            sb.Append(" and ");
            sb.Append(cCommonMethods.FormatVarchar(batchDateTo));

            return new cCommand(eCommandType.TextAdHocQuery, sb.ToString(), "");
        }

    }

}
