/*
 * Finds the ValidateCode of the transaction type on a volume's latest activity, skipping
 * activities of Type 3, and returns it as a one-cell data set.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using System.Data;
using System.Text;

namespace LORLANIX.WinRecs;

/// <summary>
/// Class for using method: Execute.
/// </summary>
internal static class LOC_GetPreviousTransactionType
{
    #region [** public methods **]
    internal static DataSet Execute(
        long volume)
    {
        return cDataAccess.GetInstance().RetrieveStatement(Command(volume));
    }
    #endregion [** public methods **]

    private static ICommand Command(long volume)
    {
        StringBuilder Query = new StringBuilder();
        // ISNULL turns an activity whose type has no lookup row into an empty string. A volume
        // with no activity except Type 3 gives an empty table instead.
        Query.AppendLine("SELECT Top 1 ISNULL((select top 1 ValidateCode from LU_LOC_TransactionType with(nolock)  where LU_LOC_TransactionType.RecordID =  LOC_Activity.[Type]), '') ");
        Query.AppendLine("FROM dbo.LOC_Activity  with(nolock)  ");
        Query.AppendLine("WHERE (dbo.LOC_Activity.VolumeID = " + volume.ToString() + ") and [Type] <> 3 ");
        // When date and time tie, the highest RecordID comes first, so the newest inserted row
        // wins.
        Query.AppendLine("ORDER BY DateOut DESC, TimeOut DESC, RecordID desc");

        return new cCommand(eCommandType.StoredProcedure, Query.ToString(), "");
    }
}
