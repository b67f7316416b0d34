/*
 * Returns a SQL filter fragment that keeps rows with no hospital or region link, or rows tied to
 * the given hospital or region, plus an optional order by clause. The fragment begins with " and"
 * and uses the aliases h and r, so the caller's query must already have a WHERE clause and both
 * aliases. A link of zero or below counts as absent, and when both links are absent the result is
 * empty even if includeOrderBy is true.
 */
using System.Text;

namespace LORLANIX.ModuleManagement
{
    internal static class cGet_Lookup_HospitalRegionOption
    {
        public static string Execute(long HospitalLink, long RegionLink, bool includeOrderBy)
        {
            StringBuilder bufferSql = new StringBuilder();

            if (HospitalLink > 0 && RegionLink > 0)
            {
                bufferSql.Append(" and ((h.HospitalLink is null and r.RegionLink is null) or h.HospitalLink = " + HospitalLink.ToString() + " or r.RegionLink = " + RegionLink.ToString() + ") ");
            }
            else if (HospitalLink > 0)
            {
                // For example, HospitalLink 7 with no region gives " and isnull(h.HospitalLink, 0)
                // in (0, 7) ", so unlinked rows and rows for hospital 7 both pass.
                bufferSql.Append(" and isnull(h.HospitalLink, 0) in (0, " + HospitalLink.ToString() + ") ");
            }
            else if (RegionLink > 0)
            {
                bufferSql.Append(" and isnull(r.RegionLink, 0) in (0, " + RegionLink.ToString() + ") ");
            }
            if (includeOrderBy)
            {
                if (HospitalLink > 0 && RegionLink > 0)
                {
                    bufferSql.AppendLine(" order by h.HospitalLink, r.RegionLink");
                }
                else if (HospitalLink > 0)
                {
                    bufferSql.AppendLine(" order by h.HospitalLink");
                }
                else if (RegionLink > 0)
                {
                    bufferSql.AppendLine(" order by r.RegionLink");
                }
            }
            return bufferSql.ToString();
        }
    }
}
