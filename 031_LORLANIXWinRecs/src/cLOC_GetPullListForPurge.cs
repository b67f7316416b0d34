/*
 * Finds pull list entries whose pull date falls in a range and lies in the past, with their
 * record, patient, location and status details. Execute only forwards its arguments. Command joins
 * each entry to its header in LOC_Record and to the volume, patient and location lookups. Status,
 * returned and deleted states show as 'Yes' or blank, and optional flags narrow the rows unless
 * IsAll is set. Dates use the format from the current user's profile.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using System.Data;
using System.Text;

namespace LORLANIX.WinRecs;

internal static class cLOC_GetPullListForPurge
{
    #region [** public methods **]
    internal static DataSet Execute(
        ICoreController coreController,
        string DateFrom,
        string DateTo,
        bool IsAll,
        bool IsNotReturn,
        bool IsReturn,
        bool IsUnloan,
        bool IsDeleted)
    {
        return cDataAccess.GetInstance().RetrieveStatement(Command(coreController, DateFrom, DateTo, IsAll, IsNotReturn, IsReturn, IsUnloan, IsDeleted));
    }
    #endregion [** public methods **]

    private static ICommand Command(
        ICoreController coreController,
        string DateFrom,
        string DateTo,
        bool IsAll,
        bool IsNotReturn,
        bool IsReturn,
        bool IsUnloan,
        bool IsDeleted)
    {
        var dateFormat = cCommonMethods.GetSQLDateFormat(coreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.DateFormat));

        StringBuilder Query = new StringBuilder();

        Query.AppendLine("select p.PullID, p.RecordID, ");
        Query.AppendLine("    isnull(r.ListNumber, '') as [Pull List Number], ");
        Query.AppendLine($"    isnull(dbo.ConvertToDateString(r.PullDate, {dateFormat}), '') as [Pull Date], ");
        Query.AppendLine("    isnull(r.PullTime, '') as [Pull Time], ");
        Query.AppendLine("    isnull(TL.UserCode, '') AS [Pull Location], ");
        Query.AppendLine("    isnull(ch.UserCode, '') as [Chart Hospital Link], ");
        Query.AppendLine("    c.ChartNumber, ");
        Query.AppendLine("    isnull((select UserCode from LU_LookUps with(nolock)  where RecordID = v.VolumeType), '') as [Volume Type], ");
        Query.AppendLine("    isnull(vh.UserCode, '') as [Volume Hospital Link], ");
        Query.AppendLine("\t   v.VolumeNumber AS [Volume], ");
        Query.AppendLine("    isnull(Digit.UserCode, '') as [Digital], ");
        Query.AppendLine("    ISNULL(demo.LastName, '') + ', ' + ISNULL(demo.FirstName, '') + ' ' + ISNULL(demo.MiddleName, '') AS [Full Name], ");
        Query.AppendLine("    isnull(D.UserCode, '') as [Expirted], ");
        Query.AppendLine($"    isnull(dbo.ConvertToDateString(demo.BirthDate, {dateFormat}), '') AS [Birth Date], ");
        Query.AppendLine("    isnull(cl.UserCode, '') AS [Current Location], ");
        Query.AppendLine("    isnull(FL.UserCode, '') AS [Previous Location], ");
        Query.AppendLine("    isnull(PL.UserCode, '') AS [Permanent Location], ");
        // Each of these columns shows 'Yes' only for the value 1; 0 and NULL both show blank.
        Query.AppendLine("    (case when p.[Status] = 1 then 'Yes' else '' end) as [Loan Status], ");
        Query.AppendLine("    (case when p.[IsReturned] = 1 then 'Yes' else '' end) as [Returned], ");
        Query.AppendLine("    (case when p.[IsDelete] = 1 then 'Yes' else '' end) as [Deleted], ");
        Query.AppendLine("    isnull(LoanNote, '')  as Notes, ");
        Query.AppendLine("    isnull(B.UserCode, '') as [Borrower], ");
        Query.AppendLine("    isnull(LoanReason, '') as [Reason for Loan] ");
        // The inner joins drop entries that lack a LOC_Record header, volume, management row or
        // patient record. The other joins are left joins and only blank their columns.
        Query.AppendLine("FROM  dbo.LOC_PullList p with(nolock)  inner join ");
        Query.AppendLine("    dbo.LOC_Record r  with(nolock) ON r.RecordID = p.RecordID inner join ");
        Query.AppendLine("    dbo.VOL_Record v  with(nolock) ON v.RecordID = p.VolumeID inner join ");
        Query.AppendLine("    dbo.VOL_Management m  with(nolock) on v.RecordID = m.RecordID left join ");
        Query.AppendLine("    dbo.VOL_Content t  with(nolock) on v.RecordID = t.RecordID inner join ");
        Query.AppendLine("    dbo.CPI_Record c with(nolock)  ON v.PatientID = c.RecordID LEFT OUTER JOIN ");
        Query.AppendLine("    dbo.CPI_Demographic demo  with(nolock) ON v.PatientID = demo.RecordID LEFT OUTER JOIN ");
        Query.AppendLine("    dbo.CPI_Admin a with(nolock)  ON c.RecordID = a.RecordID LEFT OUTER JOIN ");
        Query.AppendLine("    dbo.LU_LOC_Location CL with(nolock)  ON m.CurrentLocation = CL.RecordID LEFT OUTER JOIN ");
        Query.AppendLine("    dbo.LU_LOC_Location PL with(nolock)  ON m.PermanentLocation = PL.RecordID LEFT OUTER JOIN ");
        Query.AppendLine("    dbo.LU_LOC_Location FL with(nolock)  ON m.PreviousLocation = FL.RecordID LEFT OUTER JOIN ");
        Query.AppendLine("    dbo.LU_LOC_Location TL with(nolock)  ON r.[Location] = TL.RecordID LEFT OUTER JOIN ");
        Query.AppendLine("    dbo.HOSP_LookUp CH  with(nolock) on c.HospitalID = CH.RecordID LEFT OUTER JOIN ");
        Query.AppendLine("    dbo.HOSP_LookUp VH with(nolock)  on v.HospitalID = VH.RecordID left join ");
        Query.AppendLine("    dbo.LU_LookUps D with(nolock)  on demo.DeathIndicator = D.RecordID left join ");
        // The Borrower column is resolved from p.Puller, not from p.Borrower.
        Query.AppendLine("    dbo.LU_LOC_Borrower B with(nolock)  on p.Puller = B.RecordID left join ");
        Query.AppendLine("    dbo.LU_LookUps Digit  with(nolock) on t.Digital = Digit.RecordID ");
        // Each bound has its single quotes doubled so the text stays inside its SQL string
        // literal, and a null bound is sent as the empty literal ''. BETWEEN includes both ends.
        // The getdate() check also removes pull dates later than now, even inside the range. The
        // date text must be in a form SQL Server can cast to datetime.
        Query.AppendLine("where cast(r.PullDate as datetime) between '" + DateFrom?.Replace("'", "''") + "' and '" + DateTo?.Replace("'", "''") + "' and cast(r.PullDate as datetime) < getdate() ");

        // IsAll true skips every flag below, so deleted and undeleted, returned and unreturned
        // entries all appear.
        if (!IsAll)
        {
            // The flags are joined with AND, so each one set narrows the result further. With no
            // flag set and IsAll false, the date range is the only filter.
            if (IsNotReturn)
            {
                Query.AppendLine("and p.IsReturned = 0 ");
            }
            if (IsReturn)
            {
                Query.AppendLine("and p.IsReturned = 1 ");
            }
            if (IsUnloan)
            {
                Query.AppendLine("and p.[Status] = 0 ");
            }
            if (IsDeleted)
            {
                Query.AppendLine("and p.[IsDelete] = 1 ");
            }
        }

        return new cCommand(eCommandType.StoredProcedure, Query.ToString(), "");
    }
}
