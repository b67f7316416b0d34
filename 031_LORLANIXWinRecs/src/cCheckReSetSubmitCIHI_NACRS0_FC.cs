/*
 * Checks whether a batch period has submitted records that a re-set could act on. Execute first
 * checks its inputs, then runs the single select built by Command. A null result or an empty first
 * table counts as nothing to re-set: the user gets an information message and the method returns
 * false.
 */
using System.Data;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs;

/// <summary>Check re-set submit CIHI_ NACRS_0  file create.</summary>
internal static class cCheckReSetSubmitCIHI_NACRS0_FC
{

    /// <summary>Checks whether there are submitted records to re-set.</summary>
    /// <returns>True if there are records to re-set, false otherwise.</returns>
    public static bool Execute(int institutionNumber, string dateFrom, string dateTo)
    {
        // A zero institution or a bound that is not a date returns false at once, with no message
        // and no query.
        if (institutionNumber == 0 ||
            !cCommonMethods.IsDate(dateFrom) ||
            !cCommonMethods.IsDate(dateTo))
        {
            return false;
        }

        DataSet result = cDataAccess.GetInstance().RetrieveStatement(Command(institutionNumber, dateFrom, dateTo));
        using (result)
        {
            // The null check sits inside the using block, which accepts a null value; only this
            // branch, not the input check above, shows the user a message.
            if (result == null ||
                result.Tables[0].Rows.Count == 0)
            {
                cShowMessageWindow.Execute(eMessageType.Information, "There are no records to re-set in this batch period");
                return false;
            }
        }

        return true;
    }

    // Build the command.
    private static ICommand Command(int institutionNumber, string dateFrom, string dateTo)
    {
        StringBuilder sql = new StringBuilder();
        sql.Append(" select r.RecordID from VH_Record r  with(nolock) inner join VH_Status s  with(nolock) on r.RecordID = s.RecordID inner join VH_Visit v  with(nolock) on r.RecordID = v.RecordID inner join CPI_Record c  with(nolock) on r.PatientID = c.RecordID inner join LU_MISCodes m  with(nolock) on v.MISCode = m.RecordID ");
        // A row qualifies only if it is not a profile, not deleted, and carries application type
        // 30000, IsFileCreate 4002 and IsLiteSubmit 4551.
        sql.Append(" where (r.IsProfile is null or r.IsProfile = 0) and r.AppType = 30000 ");
        sql.Append(" and (r.IsDelete is null or r.IsDelete = 0) ");
        sql.Append(" and s.IsFileCreate = 4002 ");
        sql.Append(" and s.IsLiteSubmit = 4551 ");
        sql.Append(" and m.AmCareGroup in ('CL', 'OT', 'DI') ");
        sql.Append(" and v.InstitutionNumber = ");
        sql.Append(institutionNumber);
        // Between includes both ends, so visits admitted on dateFrom or dateTo both count.
        sql.Append(" and v.AdmitDate between ");
        sql.Append(cCommonMethods.FormatVarchar(dateFrom));
        sql.Append(" and ");
        sql.Append(cCommonMethods.FormatVarchar(dateTo));
        return new cCommand(eCommandType.TextStatement, (sql.ToString()), string.Empty);
    }
}
