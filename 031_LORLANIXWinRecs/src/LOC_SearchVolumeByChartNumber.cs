/*
 * Searches volume records by chart number and, optionally, volume number, and returns up to 999
 * rows as a DataSet. Execute passes the command from Command to the shared cDataAccess instance
 * and returns what RetrieveStatement gives back. Command builds one ad hoc SELECT that joins each
 * volume to its management, content, chart, demographic, admin, location, hospital and lookup
 * rows. It then appends WHERE clauses chosen by the inputs and binds a parameter only for each
 * placeholder it wrote.
 */
using System;
using System.Text;
using System.Data;
namespace LORLANIX.WinRecs
{
    using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

    /// <summary>
    /// Stateless: each call builds a fresh StringBuilder and command, so calls share nothing here.
    /// </summary>
    internal static class LOC_SearchVolumeByChartNumber
    {
        /// <summary>
        /// Executes Search based on filters
        /// </summary>
        /// <param name="SearchData">Field to Search For</param>
        /// <param name="volume">Volumne Number To Search For</param>
        /// <param name="ExactlySearch">Exactly match Search Data</param>
        /// <param name="ExacltyVolume">Exactly match volume</param>
        /// <returns></returns>
        internal static DataSet Execute(string dateFormat, String SearchData, string volume, Boolean ExactlySearch, 
                                        Boolean ExacltyVolume, long hospitalLink)
        {
            return cDataAccess.GetInstance().RetrieveStatement(
                Command(dateFormat, SearchData, volume, ExactlySearch, ExacltyVolume, hospitalLink));
        }

        /// <summary>
        /// Returns an ICommand for method Execute, based on method parameters
        /// </summary>
        /// <param name="SearchData">Field to Search For</param>
        /// <param name="volume">Volumne Number To Search For</param>
        /// <param name="ExactlySearch">Exactly match Search Data</param>
        /// <param name="ExacltyVolume">Exactly match volume</param>
        /// <returns></returns>
        private static ICommand Command(string dateFormat, string SearchData, string volume, Boolean ExactlySearch, 
                                        Boolean ExacltyVolume, long hospitalLink)
        {
            System.Text.StringBuilder query = new System.Text.StringBuilder();

            // The first column is the volume's RecordID under a bracketed blank name. TOP 999 caps
            // the result, so a broad prefix search returns only the first 999 rows in ORDER BY
            // order.
            query.AppendLine("SELECT top 999 v.RecordID AS [ ], ");
            query.AppendLine("    isnull(m.CurrentLocation, 0) as [Location Current], ");
            query.AppendLine("    isnull(m.PermanentLocation, 0) as [Location Permanent], ");
            query.AppendLine("    isnull(m.PreviousLocation, 0) as [Location Previous], ");
            query.AppendLine("    isnull(v.LinkID, 0) as [Link ID], ");
            query.AppendLine("    isnull(ch.UserCode, '') as [Chart Hospital Link], ");
            query.AppendLine("    c.ChartNumber, ");
            // Volume type is resolved by a correlated subquery rather than a join; a missing
            // lookup row yields an empty string.
            query.AppendLine("    isnull((select UserCode from LU_LookUps with(nolock)  where RecordID = v.VolumeType), '') as [Volume Type], ");
            query.AppendLine("    isnull(vh.UserCode, '') as [Volume Hospital Link], ");
            query.AppendLine("    v.VolumeNumber AS [Volume], ");
            query.AppendLine("    isnull(Digit.UserCode, '') as [Digital], ");
            // Missing name parts become empty strings, so a volume with no demographic row shows
            // only the comma and spaces rather than NULL.
            query.AppendLine("    ISNULL(demo.LastName, '') + ', ' + ISNULL(demo.FirstName, '') + ' ' + ISNULL(demo.MiddleName, '') AS [Full Name], ");
            query.AppendLine("    isnull(D.UserCode, '') as [Expirted], ");
            // dateFormat is written into the SQL text, not bound, as the second argument of
            // dbo.ConvertToDateString. The same text is used for all four date columns, so it must
            // be something the server accepts in that position.
            query.AppendLine("    isnull(dbo.ConvertToDateString(demo.BirthDate, " + dateFormat + "), '') AS [Birth Date], ");
            query.AppendLine("    isnull(cl.UserCode, '') AS [Current Location], ");
            query.AppendLine("    isnull(FL.UserCode, '') AS [Previous Location], ");
            query.AppendLine("    isnull(PL.UserCode, '') AS [Permanent Location], ");
            query.AppendLine("    isnull(t.BoxNumber, '') as [Box Number], ");
            query.AppendLine("    isnull(dbo.ConvertToDateString(a.LastVisitDate, " + dateFormat + "), '') AS [Last Visit Date], ");
            query.AppendLine("    isnull(dbo.ConvertToDateString(v.ValidFrom, " + dateFormat + "), '') AS [Date From], ");
            query.AppendLine("    isnull(dbo.ConvertToDateString(v.ValidTo, " + dateFormat + "), '') AS [Date To] ");
            query.AppendLine("FROM  dbo.VOL_Record v  with(nolock) inner join ");
            query.AppendLine("    dbo.VOL_Management m  with(nolock) on v.RecordID = m.RecordID left join ");
            query.AppendLine("    dbo.VOL_Content t  with(nolock) on v.RecordID = t.RecordID inner join ");
            // CPI_Record is an inner join, so volumes with no matching chart row never appear in
            // this search; the later outer joins only fill display columns.
            query.AppendLine("    dbo.CPI_Record c with(nolock)  ON v.PatientID = c.RecordID LEFT OUTER JOIN ");
            query.AppendLine("    dbo.CPI_Demographic demo with(nolock)  ON v.PatientID = demo.RecordID LEFT OUTER JOIN ");
            query.AppendLine("    dbo.CPI_Admin a  with(nolock) ON c.RecordID = a.RecordID LEFT OUTER JOIN ");
            query.AppendLine("    dbo.LU_LOC_Location CL with(nolock)  ON m.CurrentLocation = CL.RecordID LEFT OUTER JOIN ");
            query.AppendLine("    dbo.LU_LOC_Location PL with(nolock)  ON m.PermanentLocation = PL.RecordID LEFT OUTER JOIN ");
            query.AppendLine("    dbo.LU_LOC_Location FL with(nolock)  ON m.PreviousLocation = FL.RecordID LEFT OUTER JOIN ");
            query.AppendLine("    dbo.HOSP_LookUp CH with(nolock)  on c.HospitalID = CH.RecordID LEFT OUTER JOIN ");
            query.AppendLine("    dbo.HOSP_LookUp VH with(nolock)  on v.HospitalID = VH.RecordID left join ");
            query.AppendLine("    dbo.LU_LookUps D  with(nolock) on demo.DeathIndicator = D.RecordID left join ");
            query.AppendLine("    dbo.LU_LookUps Digit  with(nolock) on t.Digital = Digit.RecordID ");
            // SearchData and volume must not be null, since Trim is called on each. Blankness is
            // tested on the trimmed value, but the untrimmed SearchData is what gets bound below.
            // Both branches emit a WHERE with the deletion filter, so the volume and hospital
            // clauses that follow can start with AND.
            if (SearchData.Trim().Length > 0)
            {
                // Exact mode compares for equality; otherwise it is a prefix match, e.g. "12"
                // matches chart numbers "12", "123" and "1299".
                if (ExactlySearch)
                    query.AppendLine("WHERE c.ChartNumber = @SearchData ");
                else
                    query.AppendLine("WHERE c.ChartNumber  LIKE @SearchData + '%' ");

                // isnull(..., 0) <> 1 keeps rows whose IsDelete is NULL or any value but 1, for
                // both the chart and the volume.
                query.AppendLine("and isnull(c.IsDelete, 0) <> 1 and isnull(v.IsDelete, 0) <> 1 ");
            }
            else
            {
                query.AppendLine("where isnull(c.IsDelete, 0) <> 1 and isnull(v.IsDelete, 0) <> 1 ");
            }
            // The volume filter uses the same exact-or-prefix rule and is added only when volume
            // has non-space text.
            if (volume.Trim().Length > 0)
            {
                if (ExacltyVolume)
                    query.AppendLine("and v.VolumeNumber = @Volume ");
                else
                    query.AppendLine("and v.VolumeNumber LIKE @Volume + '%' ");
            }
            // hospitalLink is a long, so it is written straight into the text. For 5 the clause
            // reads in (0, 5), which keeps volumes and charts with no hospital (NULL or 0) or with
            // hospital 5. A value of 0 or less applies no hospital filter.
            if (hospitalLink > 0)
            {
                query.AppendLine("    	AND ISNULL(v.HospitalID, 0) in (0, " + hospitalLink.ToString() + ") ");
                query.AppendLine("    	AND ISNULL(c.HospitalID, 0) in (0, " + hospitalLink.ToString() + ") ");
            }
            query.AppendLine("ORDER BY ChartNumber, v.ValidFrom desc, VolumeNumber desc");

            // Parameters are added under the same conditions that wrote @SearchData and @Volume,
            // so each placeholder in the text has exactly one parameter.
            ICommand c = new cCommand(eCommandType.TextAdHocQuery, query.ToString());

            if (SearchData.Trim().Length > 0)
                c.Parameters.Include(new cParameter("@SearchData", ParameterDirection.Input, DbType.String, (int)250, (Object)SearchData));
            if (volume.Trim().Length > 0)
                c.Parameters.Include(new cParameter("@Volume", ParameterDirection.Input, DbType.String, (int)250, (Object)volume));

            return c;
        }
    }
}
