/*
 * Lists the activities of Type 3 for one volume, optionally limited to a hospital, with lookup
 * descriptions and the volume's current location. Rows are ordered by the highest priority rate
 * first. Execute passes straight through to Command and returns the raw data set from the shared
 * data access instance. Date columns follow the date format in the current user's profile.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using System.Data;
using System.Text;

namespace LORLANIX.WinRecs;

/// <summary>
/// Class for using method: Execute.
/// </summary>
internal static class LOC_GetRequestTransaction
{
    #region [** public methods **]
    internal static DataSet Execute(
        ICoreController coreController,
        long volume,
        long hospitalID)
    {
        return cDataAccess.GetInstance().RetrieveStatement(Command(coreController, volume, hospitalID));
    }
    #endregion [** public methods **]

    private static ICommand Command(
        ICoreController coreController,
        long volume,
        long hospitalID)
    {
        var dateFormat = cCommonMethods.GetSQLDateFormat(coreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.DateFormat));

        StringBuilder strSQL = new StringBuilder();
        strSQL.AppendLine("SELECT ");
        strSQL.AppendLine("    CL.RecordID as [ ], ");
        // The first two columns, the activity RecordID and its HospitalID with NULL read as 0,
        // both carry a blank header.
        strSQL.AppendLine("    ISNULL(CL.HospitalID, 0) as [ ], ");
        strSQL.AppendLine("    isnull(H.UserDescription, '') as [Request Hospital], ");
        strSQL.AppendLine("    isnull(B.UserDescription, '') AS [Borrower], ");
        strSQL.AppendLine("    L.UserDescription AS [Location], ");
        strSQL.AppendLine($"    isnull(dbo.ConvertToDateString(CL.ExpectedReturn, {dateFormat}), '') AS [Expected Return], ");
        strSQL.AppendLine($"    isnull(dbo.ConvertToDateString(CL.DateOut, {dateFormat}), '') AS [Date From], ");
        // Style 14 gives hh:mi:ss:mmm, and varchar(5) cuts it to hh:mi.
        strSQL.AppendLine("    isnull(CONVERT(varchar(5), CL.TimeOut, 14), '') AS [Time From], ");
        // The same subquery runs for every row and yields the volume's current location
        // description. It gives an empty string when the volume has no current location.
        strSQL.AppendLine("    isnull((SELECT UserDescription FROM LU_LOC_Location  with(nolock) WHERE LU_LOC_Location.RecordID = (select CurrentLocation from VOL_Management v  with(nolock) where v.RecordID = " + volume.ToString() + ")), '') AS [Current Location], ");
        strSQL.AppendLine("    isnull(RP.UserDescription, '') AS [Request Priority], ");
        strSQL.AppendLine("    isnull(L_RP.UserDescription, '') AS [Location Priority], ");
        strSQL.AppendLine("    isnull(B_RP.UserDescription, '') AS [Borrower Priority], ");
        strSQL.AppendLine("    CL.Location, isnull(CL.Borrower, 0) as Borrower, isnull(CL.RequestPriority, 0) as RequestPriority ");
        strSQL.AppendLine("FROM dbo.LOC_Activity CL  with(nolock) ");
        strSQL.AppendLine("    left join LU_LOC_RequestPriority RP  with(nolock) on CL.RequestPriority = RP.RecordID ");
        strSQL.AppendLine("    left join LU_LOC_Borrower B with(nolock)  on CL.Borrower = B.RecordID ");
        strSQL.AppendLine("    left join LU_LOC_Location L  with(nolock) on CL.Location = L.RecordID ");
        strSQL.AppendLine("    left join LU_LOC_RequestPriority B_RP  with(nolock) on B.RequestPriority = B_RP.RecordID ");
        strSQL.AppendLine("    left join LU_LOC_RequestPriority L_RP  with(nolock) on L.RequestPriority = L_RP.RecordID ");
        strSQL.AppendLine("    left join HOSP_LookUp H  with(nolock) on CL.HospitalID = H.RecordID ");
        strSQL.AppendLine("WHERE     (CL.VolumeID = " + volume.ToString() + ") AND (CL.[Type] = 3) ");
        // A hospitalID of 0 or less leaves the hospital filter off. A positive one, such as 5,
        // keeps rows with HospitalID 5 and rows with no hospital, whether NULL or 0.
        if (hospitalID > 0)
        {
            strSQL.AppendLine("   \tAND (ISNULL(CL.HospitalID, 0) in (0, " + hospitalID.ToString() + ")) ");
        }

        strSQL.AppendLine("ORDER BY ");
        // Sorts by the largest of the request, location and borrower priority rates, with NULL
        // read as 0. Request 4, borrower 1 and location 6 take the first branch since 4 > 1, then
        // 4 > 6 fails, so 6 is used. Request 2, borrower 5 and location 3 take the else branch,
        // where 3 > 5 fails, so 5 is used.
        strSQL.AppendLine("(case when isnull(RP.PriorityRate, 0) > isnull(B_RP.PriorityRate, 0) ");
        strSQL.AppendLine("      then (case when isnull(RP.PriorityRate, 0) > isnull(L_RP.PriorityRate, 0) then RP.PriorityRate else isnull(L_RP.PriorityRate, 0) end) ");
        strSQL.AppendLine("      else (case when isnull(L_RP.PriorityRate, 0) > isnull(B_RP.PriorityRate, 0)then L_RP.PriorityRate else isnull(B_RP.PriorityRate, 0) end) ");
        strSQL.AppendLine(" end) desc, ");
        // Style 111 renders yyyy/mm/dd, so ordering on the text is chronological. The time of day
        // is dropped, so rows on the same day have no set order.
        strSQL.AppendLine("CONVERT(varchar(10), CL.DateOut, 111) ");

        return new cCommand(eCommandType.StoredProcedure, strSQL.ToString(), "");
    }
}
