/*
 * Looks up the description stored for a chart number, narrowed by region and hospital link
 * conditions. Returns the first column of the first row, "No Match Found" when nothing matches, or
 * "" for an empty chart number.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utility;
using System;
using System.Data;
using System.Linq;
using System.Text;

namespace LORLANIX.ModuleManagement
{
    internal static class cGetChartDescription
    {

        public static string Execute(string chartNumber, IUserProfileLinks regionLinks, IUserProfileLinks hospitalLinks)
        {
            if (chartNumber.Length == 0)
                return "";

            using (DataSet dataSet = cDataAccess.GetInstance().RetrieveStatement(Command(chartNumber, regionLinks, hospitalLinks)))
            {
                if (dataSet != null && dataSet.Tables[0].Rows.Count > 0)
                {
                    return dataSet.Tables[0].Rows[0][0].ToString();
                }
            }
            return "No Match Found";
        }

        /// <summary>
        /// Builds a parameterized query with the chart number as a 50-character string parameter.
        /// cGetLinksSQL is passed the same command, and its clause is joined with "and" only when
        /// non-empty.
        /// </summary>
        private static ICommand Command(string chartNumber, IUserProfileLinks regionLinks, IUserProfileLinks hospitalLinks)
        {
            StringBuilder sqlQuery = new StringBuilder();
            ICommand command = new cCommand(eCommandType.ParameterizedQuery, "", "");
            command.Parameters.Include(new cParameter("@chartNumber", DbType.String, 50, chartNumber));
            sqlQuery.Append("select UserDescription from CPI_Record with (nolock) where ChartNumber = @chartNumber ");
            string sqlLink = cGetLinksSQL.Execute("", command, regionLinks, hospitalLinks);
            if (sqlLink.Length > 0)
            {
                sqlQuery.Append(" and ");
                sqlQuery.Append(sqlLink);
            }

            command.CommandText = sqlQuery.ToString();
            return command;
        }
    }

}
