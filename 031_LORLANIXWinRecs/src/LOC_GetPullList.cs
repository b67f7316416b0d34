/*
 * Builds and runs one query that lists the volumes on a single pull list, with chart, patient,
 * location, borrower and pull time details. Execute only forwards its arguments to Command and
 * returns whatever data set the shared data access instance produces. Dates are rendered through
 * dbo.ConvertToDateString in the date format from the current user's profile, so the controller's
 * profile must be loaded. Only entries with Status 0 are returned, and the IsDeleted flag picks
 * either deleted or undeleted entries, never both.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using System.Data;
using System.Text;

namespace LORLANIX.WinRecs;

internal static class LOC_GetPullList
{
    #region [** public methods **]
    internal static DataSet Execute(
        ICoreController coreController,
        long recordID,
        bool IsDeleted)
    {
        return cDataAccess.GetInstance().RetrieveStatement(Command(coreController, recordID, IsDeleted));
    }
    #endregion [** public methods **]

    private static ICommand Command(
        ICoreController coreController,
        long recordID,
        bool IsDeleted)
    {
        // Read once per call and used for both date columns, so the birth date and the pull date
        // share the user's chosen format.
        var dateFormat = cCommonMethods.GetSQLDateFormat(coreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.DateFormat));

        StringBuilder strSQL = new StringBuilder();

        // The volume RecordID is carried as the first column under a blank header.
        strSQL.AppendLine("select v.RecordID as [ ], ");
        strSQL.AppendLine("    isnull(m.CurrentLocation, 0) as [Location Current], ");
        strSQL.AppendLine("    isnull(m.PermanentLocation, 0) as [Location Permanent], ");
        strSQL.AppendLine("    isnull(m.PreviousLocation, 0) as [Location Previous], ");
        strSQL.AppendLine("    isnull(v.LinkID, 0) as [Link ID], ");
        strSQL.AppendLine("    isnull(ch.UserCode, '') as [Chart Hospital Link], ");
        strSQL.AppendLine("    c.ChartNumber, ");
        strSQL.AppendLine("    isnull((select UserCode from LU_LookUps  with(nolock) where RecordID = v.VolumeType), '') as [Volume Type], ");
        strSQL.AppendLine("    isnull(vh.UserCode, '') as [Volume Hospital Link], ");
        strSQL.AppendLine("\t   v.VolumeNumber AS [Volume], ");
        strSQL.AppendLine("    isnull(Digit.UserCode, '') as [Digital], ");
        // Missing name parts become empty strings rather than making the whole expression NULL. A
        // patient with only a last name shows that name, a comma and two spaces.
        strSQL.AppendLine("    ISNULL(demo.LastName, '') + ', ' + ISNULL(demo.FirstName, '') + ' ' + ISNULL(demo.MiddleName, '') AS [Full Name], ");
        strSQL.AppendLine("    isnull(D.UserCode, '') as [Expirted], ");
        strSQL.AppendLine($"    isnull(dbo.ConvertToDateString(demo.BirthDate, {dateFormat}), '') AS [Birth Date], ");
        strSQL.AppendLine("    isnull(cl.UserCode, '') AS [Current Location], ");
        strSQL.AppendLine("    isnull(FL.UserCode, '') AS [Previous Location], ");
        strSQL.AppendLine("    isnull(PL.UserCode, '') AS [Permanent Location], ");
        strSQL.AppendLine("    isnull(t.BoxNumber, '') as [Box Number], ");
        // Style 108 gives hh:mi:ss and left(..., 5) keeps hh:mi, so 14:05:33 becomes 14:05.
        strSQL.AppendLine("    isnull(left(CONVERT(VarChar(10), RequestTime, 108), 5), '') as [Require Time], ");
        strSQL.AppendLine("    isnull(LoanNote, '') as [Loan Note], ");
        strSQL.AppendLine("    isnull(B.UserCode, '') as [Borrower], ");
        strSQL.AppendLine("    isnull(Borrower, '0') as [Borrower], ");
        strSQL.AppendLine("    isnull(LoanReason, '') as [Reason for Loan], ");
        strSQL.AppendLine($"    isnull(dbo.ConvertToDateString(PullOutDate, {dateFormat}), '') AS [Pull Date], ");
        strSQL.AppendLine("    isnull(left(CONVERT(VarChar(10), PullOutTime, 108), 5), '') as [Pull Time], ");
        strSQL.AppendLine("    p.PullID ");
        // The inner joins to VOL_Record, VOL_Management and CPI_Record drop any entry whose
        // volume, management row or patient record is missing. Every other lookup is a left join,
        // so a missing lookup only blanks its column.
        strSQL.AppendLine("FROM  dbo.LOC_PullList p  with(nolock) inner join ");
        strSQL.AppendLine("    dbo.VOL_Record v with(nolock)  ON v.RecordID = p.VolumeID inner join ");
        strSQL.AppendLine("    dbo.VOL_Management m  with(nolock) on v.RecordID = m.RecordID left join ");
        strSQL.AppendLine("    dbo.VOL_Content t  with(nolock) on v.RecordID = t.RecordID inner join ");
        strSQL.AppendLine("    dbo.CPI_Record c with(nolock)  ON v.PatientID = c.RecordID LEFT OUTER JOIN ");
        strSQL.AppendLine("    dbo.CPI_Demographic demo  with(nolock) ON v.PatientID = demo.RecordID LEFT OUTER JOIN ");
        strSQL.AppendLine("    dbo.CPI_Admin a with(nolock)  ON c.RecordID = a.RecordID LEFT OUTER JOIN ");
        strSQL.AppendLine("    dbo.LU_LOC_Location CL with(nolock)  ON m.CurrentLocation = CL.RecordID LEFT OUTER JOIN ");
        strSQL.AppendLine("    dbo.LU_LOC_Location PL with(nolock)  ON m.PermanentLocation = PL.RecordID LEFT OUTER JOIN ");
        strSQL.AppendLine("    dbo.LU_LOC_Location FL with(nolock)  ON m.PreviousLocation = FL.RecordID LEFT OUTER JOIN ");
        strSQL.AppendLine("    dbo.HOSP_LookUp CH with(nolock)  on c.HospitalID = CH.RecordID LEFT OUTER JOIN ");
        strSQL.AppendLine("    dbo.HOSP_LookUp VH with(nolock)  on v.HospitalID = VH.RecordID left join ");
        strSQL.AppendLine("    dbo.LU_LookUps D  with(nolock) on demo.DeathIndicator = D.RecordID left join ");
        strSQL.AppendLine("    dbo.LU_LOC_Borrower B with(nolock)  on p.Borrower = B.RecordID left join ");
        strSQL.AppendLine("    dbo.LU_LookUps Digit with(nolock)  on t.Digital = Digit.RecordID ");
        // recordID matches the pull list header id p.RecordID, not a volume id. The volumes come
        // from p.VolumeID.
        strSQL.AppendLine("where p.RecordID = " + recordID.ToString());
        strSQL.AppendLine(" and p.[Status] = 0 ");
        // Exactly one IsDelete condition is appended, so a row whose IsDelete is NULL or any value
        // other than 0 or 1 never appears.
        if (IsDeleted)
        {
            strSQL.AppendLine(" and p.IsDelete = 1");
        }
        else
        {
            strSQL.AppendLine(" and p.IsDelete = 0");
        }
        return new cCommand(eCommandType.StoredProcedure, strSQL.ToString(), "");
    }
}
