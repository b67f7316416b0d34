/*
 * Searches volume records by birth date or last-visit date and returns up to 999 rows as a
 * DataSet. Execute hands the command from Command to the shared cDataAccess instance. Command
 * builds the same columns and joins as the chart-number search and picks one of three date
 * conditions from the characters of SearchData. It collects the matching parameters in a list and
 * attaches them once the query text is complete.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
namespace LORLANIX.WinRecs
{
    using LORLANIX.ClassInterfaces;
    using LORLANIX.DataAccess;

    internal static class LOC_SearchVolumeByDate
    {
        /// <summary>
        /// Executes Search based on filters
        /// </summary>
        /// <param name="SearchData">Field to Search For</param>
        /// <param name="isBirthDate">Searching Birth Date?</param>
        /// <returns></returns>
        internal static DataSet Execute(string dateFormat, String SearchData, Boolean isBirthDate, long hospitalLink)
        {
            return cDataAccess.GetInstance().RetrieveStatement(
                Command(dateFormat, SearchData, isBirthDate, hospitalLink));
        }

        /// <summary>
        /// Returns an ICommand for method Execute, based on method parameters
        /// </summary>
        /// <param name="SearchData">Field to Search For</param>
        /// <param name="isBirthDate">Searching Birth Date?</param>
        /// <returns></returns>
        private static ICommand Command(string dateFormat, string SearchData, Boolean isBirthDate, long hospitalLink)
        {
            System.Text.StringBuilder query = new System.Text.StringBuilder();

            query.AppendLine("SELECT top 999 v.RecordID AS [ ], ");
            query.AppendLine("    isnull(m.CurrentLocation, 0) as [Location Current], ");
            query.AppendLine("    isnull(m.PermanentLocation, 0) as [Location Permanent], ");
            query.AppendLine("    isnull(m.PreviousLocation, 0) as [Location Previous], ");
            query.AppendLine("    isnull(v.LinkID, 0) as [Link ID], ");
            query.AppendLine("    isnull(ch.UserCode, '') as [Chart Hospital Link], ");
            query.AppendLine("    c.ChartNumber, ");
            query.AppendLine("    isnull((select UserCode from LU_LookUps with(nolock)  where RecordID = v.VolumeType), '') as [Volume Type], ");
            query.AppendLine("    isnull(vh.UserCode, '') as [Volume Hospital Link], ");
            query.AppendLine("    v.VolumeNumber AS [Volume], ");
            query.AppendLine("    isnull(Digit.UserCode, '') as [Digital], ");
            query.AppendLine("    ISNULL(demo.LastName, '') + ', ' + ISNULL(demo.FirstName, '') + ' ' + ISNULL(demo.MiddleName, '') AS [Full Name], ");
            query.AppendLine("    isnull(D.UserCode, '') as [Expirted], ");
            query.AppendLine("    isnull(dbo.ConvertToDateString(demo.BirthDate, " + dateFormat + "), '') AS [Birth Date], ");
            query.AppendLine("    isnull(cl.UserCode, '') AS [Current Location], ");
            query.AppendLine("    isnull(FL.UserCode, '') AS [Previous Location], ");
            query.AppendLine("    isnull(PL.UserCode, '') AS [Permanent Location], ");
            query.AppendLine("    isnull(t.BoxNumber, '') as [Box Number], ");
            query.AppendLine("    isnull(dbo.ConvertToDateString(a.LastVisitDate, " + dateFormat + "), '') AS [Last Visit Date], ");
            query.AppendLine("    isnull(dbo.ConvertToDateString(v.ValidFrom, " + dateFormat + "), '') AS [Date From], ");
            query.AppendLine("    isnull(dbo.ConvertToDateString(v.ValidTo, " + dateFormat + "), '') AS [Date To] ");
            query.AppendLine("FROM  dbo.VOL_Record v with(nolock)  inner join ");
            query.AppendLine("    dbo.VOL_Management m  with(nolock) on v.RecordID = m.RecordID left join ");
            query.AppendLine("    dbo.VOL_Content t  with(nolock) on v.RecordID = t.RecordID left join ");
            // CPI_Record is a left join here, so volumes with no chart row can still match. Their
            // null c.IsDelete and c.HospitalID pass the filters below through isnull.
            query.AppendLine("    dbo.CPI_Record c  with(nolock) ON v.PatientID = c.RecordID LEFT OUTER JOIN ");
            query.AppendLine("    dbo.CPI_Demographic demo  with(nolock) ON v.PatientID = demo.RecordID LEFT OUTER JOIN ");
            query.AppendLine("    dbo.CPI_Admin a  with(nolock) ON c.RecordID = a.RecordID LEFT OUTER JOIN ");
            query.AppendLine("    dbo.LU_LOC_Location CL  with(nolock) ON m.CurrentLocation = CL.RecordID LEFT OUTER JOIN ");
            query.AppendLine("    dbo.LU_LOC_Location PL with(nolock)  ON m.PermanentLocation = PL.RecordID LEFT OUTER JOIN ");
            query.AppendLine("    dbo.LU_LOC_Location FL  with(nolock) ON m.PreviousLocation = FL.RecordID LEFT OUTER JOIN ");
            query.AppendLine("    dbo.HOSP_LookUp CH with(nolock)  on c.HospitalID = CH.RecordID LEFT OUTER JOIN ");
            query.AppendLine("    dbo.HOSP_LookUp VH with(nolock)  on v.HospitalID = VH.RecordID left join ");
            query.AppendLine("    dbo.LU_LookUps D  with(nolock) on demo.DeathIndicator = D.RecordID left join ");
            query.AppendLine("    dbo.LU_LookUps Digit  with(nolock) on t.Digital = Digit.RecordID ");

            string StartDate, EndDate, LookupField;
            // Which parameters exist depends on the branch taken, so they are gathered here and
            // attached only after the command is built from the finished text.
            List<IParameter> parameters = new List<IParameter>();

            // isBirthDate picks the column that every branch compares against. It is written into
            // the SQL as a fixed column name, so no caller text reaches this part.
            if (isBirthDate)
                LookupField = "demo.BirthDate";
            else
                LookupField = "a.LastVisitDate";

            // SearchData needs at least six characters for this test and nine for the next, or
            // Substring throws ArgumentOutOfRangeException. When the two characters from index 4
            // are "00", the first four characters are taken as a year. The range then runs from
            // "/01/01" to "/12/31" of that year.
            if (SearchData.Substring(4, 2) == "00")
            {
                StartDate = SearchData.Substring(0, 4) + "/01/01";
                EndDate = SearchData.Substring(0, 4) + "/12/31";
                query.AppendLine("WHERE " + LookupField + " between @StartDate and @EndDate ");
                // Start and end are bound as strings of up to 50 characters and compared with the
                // date column on the server.
                parameters.Add(new cParameter("@StartDate", ParameterDirection.Input, DbType.String, (int)50, (Object)StartDate));
                parameters.Add(new cParameter("@EndDate", ParameterDirection.Input, DbType.String, (int)50, (Object)EndDate));
            }
            else if (SearchData.Substring(7, 2) == "00")
            {
                // When the two characters from index 7 are "00", the start is the first seven
                // characters with dashes turned into slashes, followed by "/01".
                StartDate = SearchData.Substring(0, 7).Replace('-', '/') + "/01";
                // EndDate here is SQL text, not a value. Adding one month and subtracting one day
                // gives the last day of the start's month, e.g. the 30th for a 30-day month.
                // Because it refers to @StartDate, only one parameter is bound in this branch.
                EndDate = "dateadd(day, -1, dateadd(month, 1, cast(@StartDate as datetime)))";
                query.AppendLine("WHERE " + LookupField + " between @StartDate and " + EndDate + " ");
                parameters.Add(new cParameter("@StartDate", ParameterDirection.Input, DbType.String, (int)50, (Object)StartDate));
            }
            else
            {
                // Otherwise the whole value must match exactly, with dashes replaced by slashes
                // before binding.
                query.AppendLine("WHERE " + LookupField + " = @SearchDate ");
                parameters.Add(new cParameter("@SearchDate", ParameterDirection.Input, DbType.String, (int)50, (Object)SearchData.Replace('-', '/')));
            }
            // Every branch above has already written the WHERE, so the deletion filter always
            // joins with AND.
            query.AppendLine("and isnull(c.IsDelete, 0) <> 1 and isnull(v.IsDelete, 0) <> 1 ");
            // This is the same hospital rule as the chart search: hospitalLink 5 gives in (0, 5),
            // and 0 or less adds no filter.
            if (hospitalLink > 0)
            {
                query.AppendLine("    	AND ISNULL(v.HospitalID, 0) in (0, " + hospitalLink.ToString() + ") ");
                query.AppendLine("    	AND ISNULL(c.HospitalID, 0) in (0, " + hospitalLink.ToString() + ") ");
            }
            query.AppendLine("ORDER BY ChartNumber, v.ValidFrom desc, VolumeNumber desc");

            ICommand c = new cCommand(eCommandType.TextAdHocQuery, query.ToString());

            // Each collected parameter matches a placeholder written in exactly one of the three
            // branches.
            foreach (IParameter parameter in parameters)
                c.Parameters.Include(parameter);

            return c;
        }
    }
}
