/*
 * Builds and runs a volume search keyed on the patient's surname, optionally followed by a comma
 * and a first-name prefix. Execute passes the SQL text that Command builds to the shared
 * data-access instance and returns the resulting DataSet. The query joins each volume to its
 * management, content, chart, demographic, admin, location, hospital and lookup rows, and formats
 * dates through dbo.ConvertToDateString. It leaves out deleted charts and volumes. When a hospital
 * link is given, it keeps only rows tied to that hospital or to none.
 */
using System;
using System.Data;
using System.Text;

using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs
{
    internal static class LOC_SearchVolumeByName
    {
        #region Constructors & Destructors

        #endregion

        #region Properties
        #endregion

        #region Methods
        /// <summary>
        /// Runs the statement from Command in one call; no values are sent as separate parameters,
        /// because each one is already written into the SQL text.
        /// </summary>
        internal static DataSet Execute(string dateFormat, string SearchData, bool ExactMatch, long hospitalLink)
        {
            DataSet _dsResults = cDataAccess.GetInstance().RetrieveStatement(Command(dateFormat, SearchData, ExactMatch,
                hospitalLink));
            return _dsResults;
        }


        // Build the select command object
        private static ICommand Command(string dateFormat, string SearchData, bool ExactMatch, long hospitalLink)
        {
            StringBuilder sb = new StringBuilder();
            
            // Caps the result at 999 rows. The record ID is returned under a blank column name,
            // and the numeric location IDs and link ID, with nulls turned into 0, come ahead of
            // their display codes.
            sb.AppendLine("SELECT top 999 v.RecordID AS [ ], ");

            sb.AppendLine("    isnull(m.CurrentLocation, 0) as [Location Current], ");
            sb.AppendLine("    isnull(m.PermanentLocation, 0) as [Location Permanent], ");
            sb.AppendLine("    isnull(m.PreviousLocation, 0) as [Location Previous], ");
            sb.AppendLine("    isnull(v.LinkID, 0) as [Link ID], ");
            sb.AppendLine("    isnull(ch.UserCode, '') as [Chart Hospital Link], ");

            sb.AppendLine("    c.ChartNumber, ");

            // A correlated subquery resolves the volume type code and yields an empty string when
            // no lookup row matches.
            sb.AppendLine("    isnull((select UserCode from LU_LookUps with(nolock)  where RecordID = v.VolumeType), '') as [Volume Type], ");
            sb.AppendLine("    isnull(vh.UserCode, '') as [Volume Hospital Link], ");
            sb.AppendLine("    v.VolumeNumber AS [Volume], ");
            sb.AppendLine("    isnull(Digit.UserCode, '') as [Digital], ");

            // Full Name reads "Last, First Middle", with each missing part treated as empty, so a
            // patient with only the surname Smith shows as "Smith, " followed by a space.
            sb.AppendLine("    ISNULL(demo.LastName, '') + ', ' + ISNULL(demo.FirstName, '') + ' ' + ISNULL(demo.MiddleName, '') AS [Full Name], ");
            sb.AppendLine("    isnull(D.UserCode, '') as [Expirted], ");
            // dateFormat is inserted as raw SQL text rather than a quoted literal, so it must
            // already be a valid second argument for dbo.ConvertToDateString.
            sb.AppendLine($"    isnull(dbo.ConvertToDateString(demo.BirthDate, {dateFormat}), '') AS [Birth Date], ");
            sb.AppendLine("    isnull(cl.UserCode, '') AS [Current Location], ");
            sb.AppendLine("    isnull(FL.UserCode, '') AS [Previous Location], ");
            sb.AppendLine("    isnull(PL.UserCode, '') AS [Permanent Location], ");
            sb.AppendLine("    isnull(t.BoxNumber, '') as [Box Number], ");
            sb.AppendLine($"    isnull(dbo.ConvertToDateString(a.LastVisitDate, {dateFormat}), '') AS [Last Visit Date], ");
            sb.AppendLine($"    isnull(dbo.ConvertToDateString(v.ValidFrom, {dateFormat}), '') AS [Date From], ");

            sb.AppendLine($"    isnull(dbo.ConvertToDateString(v.ValidTo, {dateFormat}), '') AS [Date To] ");

            // The inner joins require each volume to have a management row and a chart record.
            // Missing content, admin or lookup rows still return the volume with blank columns,
            // but the surname filter below drops volumes that have no demographic row.
            sb.AppendLine("FROM  dbo.VOL_Record v  with(nolock) inner join ");

            sb.AppendLine("    dbo.VOL_Management m  with(nolock) on v.RecordID = m.RecordID left join ");

            sb.AppendLine("    dbo.VOL_Content t  with(nolock) on v.RecordID = t.RecordID inner join ");

            sb.AppendLine("    dbo.CPI_Record c with(nolock)  ON v.PatientID = c.RecordID LEFT OUTER JOIN ");

            sb.AppendLine("    dbo.CPI_Demographic demo with(nolock)  ON v.PatientID = demo.RecordID LEFT OUTER JOIN ");
            sb.AppendLine("    dbo.CPI_Admin a with(nolock)  ON c.RecordID = a.RecordID LEFT OUTER JOIN ");

            sb.AppendLine("    dbo.LU_LOC_Location CL with(nolock)  ON m.CurrentLocation = CL.RecordID LEFT OUTER JOIN ");
            sb.AppendLine("    dbo.LU_LOC_Location PL with(nolock)  ON m.PermanentLocation = PL.RecordID LEFT OUTER JOIN ");
            sb.AppendLine("    dbo.LU_LOC_Location FL with(nolock)  ON m.PreviousLocation = FL.RecordID LEFT OUTER JOIN ");
            sb.AppendLine("    dbo.HOSP_LookUp CH with(nolock)  on c.HospitalID = CH.RecordID LEFT OUTER JOIN ");
            sb.AppendLine("    dbo.HOSP_LookUp VH with(nolock)  on v.HospitalID = VH.RecordID left join ");

            sb.AppendLine("    dbo.LU_LookUps D with(nolock)  on demo.DeathIndicator = D.RecordID left join ");
            sb.AppendLine("    dbo.LU_LookUps Digit  with(nolock) on t.Digital = Digit.RecordID ");

            // A comma after the first character splits the search into surname and first-name
            // prefixes: "Smi,Jo" gives LastName like 'Smi%' and FirstName like 'Jo%'. A leading
            // comma or no comma makes the whole text a surname prefix.
            if (SearchData.IndexOf(",") > 0)
            {
                // Only the first comma splits the text, and the part after it is used as is, so in
                // "Smith, John" the space becomes part of the first-name prefix. Quotes are
                // doubled so names like O'Neil stay inside the literal.
                sb.AppendLine("WHERE demo.LastName like '" + SearchData.Substring(0, SearchData.IndexOf(",")).Replace("'", "''") + "%' ");
                sb.AppendLine("and demo.FirstName like '" + SearchData.Substring(SearchData.IndexOf(",") + 1).Replace("'", "''") + "%' ");
            }
            else
            {
                sb.AppendLine("WHERE demo.LastName LIKE '" + SearchData.Replace("'", "''") + "%' ");
            }

            // An IsDelete value of null or 0 counts as live; only an explicit 1 excludes a chart
            // or volume.
            sb.AppendLine("and isnull(c.IsDelete, 0) <> 1 and isnull(v.IsDelete, 0) <> 1 ");

            // A hospitalLink of 0 or below skips this filter and returns all hospitals. A value of
            // 5 keeps volumes and charts whose HospitalID is 5, 0 or null.
            if (hospitalLink > 0)
            {
                // Hide records that are not assigned to this location
                sb.AppendLine("    	AND ISNULL(v.HospitalID, 0) in (0, " + hospitalLink.ToString() + ") ");
                sb.AppendLine("    	AND ISNULL(c.HospitalID, 0) in (0, " + hospitalLink.ToString() + ") ");
            }

            // Groups each chart's volumes, newest validity start first and then highest volume
            // number; with TOP 999 this order also decides which rows survive the cap.
            sb.AppendLine("ORDER BY ChartNumber, v.ValidFrom desc, VolumeNumber desc");
            
            // Returns the SQL as a text-statement command for RetrieveStatement to run.
            return new cCommand(eCommandType.TextStatement, sb.ToString(), "");
        }
        #endregion
    }
}
