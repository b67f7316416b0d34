/*
 * For one link ID, finds the next-lower A1 value among that link's records in three application
 * IDs, leaving out records whose delete flag is 1 or 3. Returns an empty string when there is
 * none.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utility;
using Microsoft.Data.SqlClient;


namespace LORLANIX.EditsRules
{
    public static class cMHRS_DataAccessMethods
    {
        public static string GetMHRSPreviousA1(long linkID, string a1)
        {
            // A zero link ID or an empty a1 skips the query; a null a1 throws here when Length is
            // read.
            if (linkID == 0 || a1.Length == 0) { return ""; }
            SqlCommand cmdDB;

            cmdDB = new SqlCommand("select a.A1 " +
                                     "from MHRS_SecA A inner join MHRS_SecAA AA " +
                                     "on a.RecordID = aa.RecordID " +
                                     "inner join dbo.VH_Record v " +
                                     "on aa.RecordID = v.RecordID " +
                                     "where v.AppID in (300000, 300002,  300003) and a.A1 < @a1 and v.LinkID = @lID and isnull(v.Isdelete, 0) not in (1, 3) " +
                                     "order by a.A1 desc " +
                                     "");
            cmdDB.Parameters.Add(new SqlParameter("@lID", linkID));
            cmdDB.Parameters.Add(new SqlParameter("@a1", a1));

            // The rows are sorted descending, so the first row holds the largest A1 below the
            // given value; a null result becomes an empty string.
            object o = cDataAccess.GetInstance().ExecuteScalar(cmdDB);
            if (o == null)
            {
                return "";
            }
            else
            {
                return o.ToString();
            }
        }
    }
}
