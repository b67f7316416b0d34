/*
 * Tells whether a record is free for the given coder. It returns false only when the abstract
 * queue holds the record under a different coder. It returns true when the record is unqueued,
 * queued to this coder, or the query returns no data set.
 */
namespace LORLANIX.WinRecs;

using ClassInterfaces;
using DataAccess;
using System.Data;

internal static class cAQ_Check
{
    internal static bool Execute(string recordID, long coder)
    {
        DataSet dataSet = cDataAccess.GetInstance().RetrieveStatement(Command(recordID, coder));

        if (dataSet != null && dataSet.Tables[0].Rows.Count > 0)
        {
            return false;
        }

        return true;
    }

    private static ICommand Command(string recordID, long coder)
    {
        string commandText = " select r.RecordID from VH_Record r left join VH_AbstractQueue q on r.RecordID = q.RecordID where q.RecordID = @rID and q.Coder <> @cID ";

        cCommand command = new cCommand(eCommandType.TextStatement, commandText);

        command.Parameters.Include(new cParameter("@rID", DbType.Int64, 0, recordID));
        command.Parameters.Include(new cParameter("@cID", DbType.Int64, 0, coder));

        return command;
    }
}
