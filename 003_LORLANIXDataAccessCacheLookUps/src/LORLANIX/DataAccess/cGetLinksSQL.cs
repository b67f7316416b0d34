/*
 * Builds a SQL filter fragment that limits rows to the user's region and hospital links, adding
 * one Int32 parameter per link to the supplied command. Each non-empty link list yields a clause
 * that accepts a null ID or an ID in that list's parameters. When both clauses appear they are
 * joined with "and", and a non-empty table name prefixes each column. If both lists are empty the
 * result is an empty string and no parameters are added.
 */
using System.Linq;

using LORLANIX.ClassInterfaces;

namespace LORLANIX.DataAccess
{
    using System.Data;
    using System.Text;

    public static class cGetLinksSQL
    {
        /// <summary>
        /// The table argument and both link collections must be non-null, since their Length and
        /// Count are read directly.
        /// </summary>
        public static string Execute(string table, ICommand command, IUserProfileLinks regionLinks, IUserProfileLinks hospitalLinks )
        {
            var sql = new StringBuilder();
            if (regionLinks.Count > 0)
            {
                int i = 1;
                // Slot 0 holds a fixed "@r0" parameter with value 0, so the array needs one extra
                // slot; two region links give the list "@r0,@r1,@r2".
                var parameterNames = new string[regionLinks.Count + 1];
                parameterNames[0] = "@r0";

                command.Parameters.Include(new cParameter("@r0", DbType.Int32, 0, "0"));
                foreach (var regionLink in regionLinks)
                {
                    parameterNames[i] = "@r" + i;
                    command.Parameters.Include(new cParameter(parameterNames[i], DbType.Int32, 0, regionLink.LinkID));
                    i++;
                }
                sql.Append(" (");
                if (table.Length > 0)
                {
                    sql.Append(table);
                    sql.Append(".");
                }
                sql.Append("RegionID is null or ");
                if (table.Length > 0)
                {
                    sql.Append(table);
                    sql.Append(".");
                }

                sql.Append("RegionID in (");
                sql.Append(string.Join(",", parameterNames));
                sql.Append("))");
            }

            if (hospitalLinks.Count > 0)
            {
                int i = 1;
                var parameterNames = new string[hospitalLinks.Count + 1];
                parameterNames[0] = "@h0";

                command.Parameters.Include(new cParameter("@h0", DbType.Int32, 0, "0"));
                foreach (var regionLink in hospitalLinks)
                {
                    parameterNames[i] = "@h" + i;
                    command.Parameters.Include(new cParameter(parameterNames[i], DbType.Int32, 0, regionLink.LinkID));
                    i++;
                }

                // The joining " and " is written only when a region clause was appended, so a
                // hospital-only fragment has no leading operator.
                if (regionLinks.Count > 0)
                {
                    sql.Append(" and ");
                }

                sql.Append(" (");
                if (table.Length > 0)
                {
                    sql.Append(table);
                    sql.Append(".");
                }
                sql.Append("HospitalID is null or ");
                if (table.Length > 0)
                {
                    sql.Append(table);
                    sql.Append(".");
                }

                sql.Append("HospitalID in (");
                sql.Append(string.Join(",", parameterNames));
                sql.Append("))");
            }

            return sql.ToString();
        }
    }
}
