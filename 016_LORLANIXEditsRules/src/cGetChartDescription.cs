/*
 * Looks up a chart's UserDescription by chart number, optionally narrowed to a region and a
 * hospital. It returns "" for an empty chart number and "No Match Found" when no row comes back.
 */
using System;
using System.Text;
using System.Data;
using LORLANIX.Common;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    internal static class cGetChartDescription
    {
        public static string Execute(string chartNumber, string regionLink, string hospitalLink)
        {
            if (chartNumber.Length == 0)
            {
                return "";
            }
            // The using block disposes the DataSet. Only the first column of the first row is
            // read, and a null DataSet also ends at "No Match Found".
            using (DataSet ds = LORLANIX.DataAccess.cDataAccess.GetInstance().RetrieveStatement(Command(chartNumber, regionLink, hospitalLink)))
            {
                if (ds != null && ds.Tables[0].Rows.Count > 0)
                {
                    return ds.Tables[0].Rows[0][0].ToString();
                }
            }
            return "No Match Found";
        }

        private static ICommand Command(string chartNumber, string regionLink, string hospitalLink)
        {
            StringBuilder sqlStatement = new StringBuilder();
            // The command starts with empty text because parameters are added while the SQL is
            // still being built. The final text is assigned at the end.
            cCommand command = new cCommand(LORLANIX.ClassInterfaces.eCommandType.ParameterizedQuery, "", "");
            command.Parameters.Include(new LORLANIX.DataAccess.cParameter("@chartNumber", DbType.String, 50, chartNumber));

            sqlStatement.Append("select UserDescription from CPI_Record with (nolock) where ChartNumber = @chartNumber ");

            // A region filter keeps rows whose RegionID equals the given one or is 0, with null
            // counted as 0, so charts without a region still match. Both "0" and "" mean no
            // filter; the hospital filter below follows the same rule.
            if (regionLink.Length > 0 && regionLink != "0")
            {
                command.Parameters.Include(new LORLANIX.DataAccess.cParameter("@regionLink", DbType.String, 50, regionLink));
                sqlStatement.Append(" and isnull(RegionID, 0) in (0, @regionLink)");
            }

            if (hospitalLink.Length > 0 && hospitalLink != "0")
            {
                command.Parameters.Include(new LORLANIX.DataAccess.cParameter("@hospitalLink", DbType.String, 50, hospitalLink));
                sqlStatement.Append(" and isnull(HospitalID, 0) in (0, @hospitalLink)");
            }

            // The ordering puts the specific match first. With hospital "5", rows with HospitalID
            // 5 sort before rows with 0 or null, so row 0 is that hospital's chart. Region
            // ordering is used only when no hospital is given.
            if (hospitalLink.Length > 0 && hospitalLink != "0")
            {
                sqlStatement.Append(" order by HospitalID desc");
            }
            else if (regionLink.Length > 0 && regionLink != "0")
            {
                sqlStatement.Append(" order by RegionID desc");
            }
            // This must come after every Append, since CommandText receives the builder's contents
            // at this point.
            command.CommandText = sqlStatement.ToString();
            return command;
        }
    }
}
