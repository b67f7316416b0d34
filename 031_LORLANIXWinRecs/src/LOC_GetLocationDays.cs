/*
 * Looks up the LoanDays value of one location row and returns the raw data set, from which the
 * caller reads the value itself.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using System;
using System.Data;
using System.Text;

namespace LORLANIX.WinRecs;

/// <summary>
/// Class for using method: Execute.
/// </summary>
internal static class LOC_GetLocationDays
{
    #region [** public methods **]
    internal static DataSet Execute(
        String location)
    {
        return cDataAccess.GetInstance().RetrieveStatement(Command(location));
    }
    #endregion [** public methods **]

    private static ICommand Command(
        String location)
    {
        StringBuilder Query = new StringBuilder();

        // Location text that is not a whole number leaves locationID at 0, so the query asks for
        // RecordID 0 instead of throwing.
        long.TryParse(location, out long locationID);
        Query.Append("select LoanDays from dbo.LU_LOC_Location with(nolock)  where RecordID = " + locationID.ToString());

        return new cCommand(eCommandType.StoredProcedure, Query.ToString(), "");

    }

}
