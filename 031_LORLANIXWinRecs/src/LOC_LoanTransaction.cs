/*
 * Checks whether a given location, or else a volume's current location, qualifies. It returns at
 * most one RecordID row, and an empty table means no match.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using System.Data;
using System.Text;

namespace LORLANIX.WinRecs;

internal static class LOC_LoanTransaction
{
    internal static DataSet Execute(
        long volume,
        long currentLocation)
    {
        return cDataAccess.GetInstance().RetrieveStatement(Command(volume, currentLocation));
    }

    private static ICommand Command(
        long volume,
        long currentLocation)
    {
        StringBuilder Query = new StringBuilder();

        // With a positive currentLocation, that location itself is tested. Otherwise the volume's
        // current location is read and must also differ from its permanent one, with NULL counting
        // as 0 on both sides. Both branches exclude locations whose InHospital is 21.
        if (currentLocation > 0)
        {
            Query.AppendLine($"SELECT Top 1 RecordID FROM LU_LOC_Location where RecordID = {currentLocation.ToString()} and isnull(InHospital, 0) <> 21 ");
        }
        else
        {
            Query.AppendLine("SELECT Top 1 a.RecordID FROM dbo.VOL_Management a with (nolock) ");
            Query.AppendLine(" inner join LU_LOC_Location l on a.CurrentLocation = l.RecordID ");
            Query.AppendLine($"WHERE a.RecordID = {volume} and isnull(l.InHospital, 0) <> 21 and isnull(a.CurrentLocation, 0) <> isnull(a.PermanentLocation, 0)");
        }

        return new cCommand(eCommandType.StoredProcedure, Query.ToString(), "");
    }
}
