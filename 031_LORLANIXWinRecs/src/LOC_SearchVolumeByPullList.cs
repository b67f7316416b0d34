/*
 * Lists the volumes requested on one pull list, identified by its list number. Each row carries
 * the same patient, location and date columns as the other volume searches, plus the pull request
 * details. Execute runs the SQL built by Command through the shared data-access instance and
 * returns the DataSet. Each row starts from a pull-list entry and is joined through the list
 * record to the volume it asks for. Deleted charts, entries and volumes are left out. A positive
 * hospital link restricts entries, volumes and charts to that hospital or to none.
 */
using System;
using System.Data;
using System.Text;

using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs
{
    internal static class LOC_SearchVolumeByPullList
    {
        #region Constructors & Destructors
        #endregion

        #region Properties
        #endregion

        #region Methods
        /// <summary>
        /// Builds the statement and runs it in one call, returning the DataSet untouched.
        /// </summary>
        internal static DataSet Execute(string dateFormat, string pulllistNumber, long hospitalid)
        {
            DataSet _dsResults = cDataAccess.GetInstance().RetrieveStatement(Command(dateFormat, pulllistNumber, hospitalid));
            return _dsResults;
        }

        // Build the select command object
        private static ICommand Command(string dateFormat, string pulllistNumber, long hospitalLink)
        {
            StringBuilder sb = new StringBuilder();
            
            // There is no TOP limit here, so every matching entry on the list comes back.
            sb.AppendLine("select v.RecordID as [ ], ");

            sb.AppendLine("    isnull(m.CurrentLocation, 0) as [Location Current], ");
            sb.AppendLine("    isnull(m.PermanentLocation, 0) as [Location Permanent], ");
            sb.AppendLine("    isnull(m.PreviousLocation, 0) as [Location Previous], ");
            sb.AppendLine("    isnull(v.LinkID, 0) as [Link ID], ");
            sb.AppendLine("    isnull(ch.UserCode, '') as [Chart Hospital Link], ");

            sb.AppendLine("    c.ChartNumber, ");

            sb.AppendLine("    isnull((select UserCode from LU_LookUps with(nolock)  where RecordID = v.VolumeType), '') as [Volume Type], ");
            sb.AppendLine("    isnull(vh.UserCode, '') as [Volume Hospital Link], ");
            sb.AppendLine("	   v.VolumeNumber AS [Volume], ");
            sb.AppendLine("    isnull(Digit.UserCode, '') as [Digital], ");

            sb.AppendLine("    ISNULL(demo.LastName, '') + ', ' + ISNULL(demo.FirstName, '') + ' ' + ISNULL(demo.MiddleName, '') AS [Full Name], ");
            sb.AppendLine("    isnull(D.UserCode, '') as [Expirted], ");
            sb.AppendLine($"    isnull(dbo.ConvertToDateString(demo.BirthDate, {dateFormat}), '') AS [Birth Date], ");
            sb.AppendLine("    isnull(cl.UserCode, '') AS [Current Location], ");
            sb.AppendLine("    isnull(FL.UserCode, '') AS [Previous Location], ");
            sb.AppendLine("    isnull(PL.UserCode, '') AS [Permanent Location], ");
            sb.AppendLine("    isnull(t.BoxNumber, '') as [Box Number], ");
            sb.AppendLine($"    isnull(dbo.ConvertToDateString(a.LastVisitDate, {dateFormat}), '') AS [Last Visit Date], ");
            sb.AppendLine($"    isnull(dbo.ConvertToDateString(v.ValidFrom, {dateFormat}), '') AS [Date From], ");

            // This date column ends with a comma because the pull-list columns follow it.
            sb.AppendLine($"    isnull(dbo.ConvertToDateString(v.ValidTo, {dateFormat}), '') AS [Date To], ");

            // Pull list details
            sb.AppendLine("    PullTime as [Require Time], ");
            // PullTime, LoanNote, Puller and LoanReason carry no table prefix, so each name must
            // exist in only one joined table for the statement to compile.
            sb.AppendLine("    isnull(LoanNote, '')  as Notes, ");
            // p.RecordID is the value joined to LOC_Record.RecordID, whose ListNumber the WHERE
            // clause matches.
            sb.AppendLine("    p.RecordID, ");
            sb.AppendLine("    p.[Status] as PullListStatus, ");
            sb.AppendLine("    isnull(B.UserCode, '') as [Borrower], ");
            // This column has no alias and returns Puller with nulls as 0; the Borrower code above
            // comes from the same value through the B join.
            sb.AppendLine("    isnull(Puller, 0), ");
            sb.AppendLine("    isnull(LoanReason, '') as [Reason for Loan] ");            
            // The inner joins mean an entry appears only when its list record, volume, volume
            // management row and chart all exist.
            sb.AppendLine("FROM  dbo.LOC_PullList p with(nolock)  inner join ");

            sb.AppendLine("    dbo.LOC_Record r with(nolock)  ON r.RecordID = p.RecordID inner join ");
            sb.AppendLine("    dbo.VOL_Record v with(nolock)  ON v.RecordID = p.VolumeID inner join ");

            sb.AppendLine("    dbo.VOL_Management m  with(nolock) on v.RecordID = m.RecordID left join ");

            sb.AppendLine("    dbo.VOL_Content t with(nolock)  on v.RecordID = t.RecordID inner join ");

            sb.AppendLine("    dbo.CPI_Record c with(nolock)  ON v.PatientID = c.RecordID LEFT OUTER JOIN ");

            sb.AppendLine("    dbo.CPI_Demographic demo with(nolock)  ON v.PatientID = demo.RecordID LEFT OUTER JOIN ");
            sb.AppendLine("    dbo.CPI_Admin a with(nolock)  ON c.RecordID = a.RecordID LEFT OUTER JOIN ");

            sb.AppendLine("    dbo.LU_LOC_Location CL with(nolock)  ON m.CurrentLocation = CL.RecordID LEFT OUTER JOIN ");
            sb.AppendLine("    dbo.LU_LOC_Location PL with(nolock)  ON m.PermanentLocation = PL.RecordID LEFT OUTER JOIN ");
            sb.AppendLine("    dbo.LU_LOC_Location FL with(nolock)  ON m.PreviousLocation = FL.RecordID LEFT OUTER JOIN ");
            sb.AppendLine("    dbo.HOSP_LookUp CH with(nolock)  on c.HospitalID = CH.RecordID LEFT OUTER JOIN ");
            sb.AppendLine("    dbo.HOSP_LookUp VH with(nolock)  on v.HospitalID = VH.RecordID left join ");

            sb.AppendLine("    dbo.LU_LookUps D with(nolock)  on demo.DeathIndicator = D.RecordID left join ");
            sb.AppendLine("    dbo.LU_LOC_Borrower B with(nolock)  on p.Puller = B.RecordID left join ");
            sb.AppendLine("    dbo.LU_LookUps Digit with(nolock)  on t.Digital = Digit.RecordID ");
            
            // The list number is matched exactly as a string. A null becomes an empty string, and
            // quotes are doubled to stay inside the literal.
            sb.AppendLine("Where r.ListNumber = '" + (pulllistNumber ?? "").Replace("'", "''") + "' ");
            // A null or 0 IsDelete counts as live for the chart, the pull-list entry and the
            // volume alike.
            sb.AppendLine("and isnull(c.IsDelete, 0) <> 1 and isnull(p.IsDelete, 0) <> 1 and isnull(v.IsDelete, 0) <> 1 ");

            // Here the filter also covers the pull-list entry itself. With hospitalLink 5, an
            // entry for hospital 7 is hidden even when its volume and chart are unassigned.
            if (hospitalLink > 0)
            {
                // Hide records that are not assigned to this location
                sb.AppendLine("    	AND ISNULL(p.HospitalID, 0) in (0, " + hospitalLink.ToString() + ") ");
                sb.AppendLine("    	AND ISNULL(v.HospitalID, 0) in (0, " + hospitalLink.ToString() + ") ");
                sb.AppendLine("    	AND ISNULL(c.HospitalID, 0) in (0, " + hospitalLink.ToString() + ") ");

            }

            // PullTime is the last sort key, so repeated requests for the same volume appear in
            // time order.
            sb.AppendLine("ORDER BY ChartNumber, v.ValidFrom desc, VolumeNumber desc, PullTime");

            // Returns the SQL as a text-statement command for RetrieveStatement.
            return new cCommand(eCommandType.TextStatement, sb.ToString(), "");
        }
        #endregion
    }
}
