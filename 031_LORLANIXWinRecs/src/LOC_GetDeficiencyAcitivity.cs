using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using System.Text;

namespace LORLANIX.WinRecs;

/// <summary>
/// Class for using method: Execute.
/// </summary>
internal static class LOC_GetDeficiencyAcitivity
{
    #region [** public methods **]
    /// <summary>
    /// Execute the request for borrow deficiency.
    /// </summary>
    /// <param name="volume">The volume.</param>
    /// <returns></returns>
    internal static int Execute(
        long volume)
    {
        // Counts the open deficiencies on a volume.
        var result = cDataAccess.GetInstance().RetrieveStatement(Command(volume));

        if (result != null && result.Tables[0].Rows.Count > 0)
        {
            // The count is never null, so a row is normally present. A value that does not parse
            // is handled by ParseInteger.
            return cCommonMethods.ParseInteger(result.Tables[0].Rows[0][0].ToString());
        }
        else
        {
            // -1 means no result was returned, which is different from a count of 0.
            return -1;
        }
    }
    #endregion [** public methods **]

    #region [** private methods **]
    /// <summary>
    /// Gets the sql statement for database execution.
    /// </summary>
    /// <param name="volume">The volume.</param>
    /// <returns>A command that is returned by this method</returns>
    private static ICommand Command(
        long volume)
    {
        // Initialize the StringBuilder Object:
        StringBuilder strSQL = new StringBuilder();
        strSQL.AppendLine("select count(M.RecordID) ");
        strSQL.AppendLine("from dbo.DEF_Record M  with(nolock) ");
        strSQL.AppendLine("    inner join dbo.DEF_Information D  with(nolock) on m.RecordID = d.RecordID ");
        strSQL.AppendLine("    inner join LU_DEF_Status S with(nolock)  on D.[Status] = S.RecordID ");
        // Statuses C and X are treated as closed, and rows flagged deleted are skipped.
        strSQL.AppendLine("where M.VolumeID =" + volume.ToString() + " and S.ValidateCode not in ('C', 'X') and isnull(M.IsDelete, 0) <> 1 ");

        return new cCommand(eCommandType.StoredProcedure, strSQL.ToString(), "");
    }
    #endregion [** private methods **]
}
