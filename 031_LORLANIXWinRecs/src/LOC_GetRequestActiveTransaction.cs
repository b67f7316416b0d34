using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using System.Data;
using System.Text;

namespace LORLANIX.WinRecs;

/// <summary>
/// Class for using method: Execute.
/// </summary>
internal static class LOC_GetRequestActiveTransaction
{
    #region [** public methods **]
    /// <summary>
    /// Execute for the LOC_GetRequestActiveTransaction with given parameters. Gets the sql command and passes it into database for execution.
    /// </summary>
    /// <param name="coreController">The core controller.</param>
    /// <param name="activityID">The activity identifier.</param>
    /// <returns>The data set returned by the database.</returns>
    internal static DataSet Execute(
        ICoreController coreController,
        long activityID)
    {
        // Returns a single activity row with its dates and times formatted as display strings.
        return cDataAccess.GetInstance().RetrieveStatement(Command(coreController, activityID));
    }
    #endregion [** public methods **]

    #region [** private methods **]
    /// <summary>
    /// Return the command object of database for future execution.
    /// </summary>
    /// <param name="coreController">The core controller.</param>
    /// <param name="activityID">The activity identifier.</param>
    /// <returns>A command that is returned by the method.</returns>
    private static ICommand Command(
        ICoreController coreController,
        long activityID)
    {
        var dateFormat = cCommonMethods.GetSQLDateFormat(coreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.DateFormat));

        // Initialize the StringBuilder Object:
        StringBuilder strSQL = new StringBuilder();

        strSQL.AppendLine("SELECT RecordID, VolumeID, [Type] ");
        strSQL.AppendLine($", dbo.ConvertToDateString(DateOut, {dateFormat}) as DateOut ");
        // Style 108 gives hh:mi:ss. Unlike the other queries, the seconds are kept here.
        strSQL.AppendLine(", convert(varchar(20), [TimeOut], 108) [TimeOut], CoderOut ");
        strSQL.AppendLine($", dbo.ConvertToDateString(DateIn, {dateFormat}) as DateIn ");
        strSQL.AppendLine(", convert(varchar(20), [TimeIn], 108) TimeIn, CoderIn, ");
        // A missing borrower or hospital comes back as 0 instead of DBNull, so callers can parse
        // it directly.
        strSQL.AppendLine("    isnull(Borrower, 0) as Borrower, Location, PrevLocation, ExpectedReturn, Notes, isnull(HospitalID, 0) as HospitalID ");
        strSQL.AppendLine("FROM  dbo.LOC_Activity  with(nolock) ");
        // An unknown ID returns an empty table rather than an error.
        strSQL.AppendLine("WHERE RecordID = " + activityID.ToString());

        return new cCommand(eCommandType.StoredProcedure, strSQL.ToString(), "");
    }
    #endregion [** private methods **]
}
