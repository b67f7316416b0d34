/*
 * Removes a record from the abstract queue, but only the row held by the given coder. A row queued
 * to another coder, or no row at all, leaves the table unchanged. Both values are bound as Int64
 * parameters.
 */
namespace LORLANIX.WinRecs;

using ClassInterfaces;
using DataAccess;
using System.Data;

internal static class cAQ_Purge
{
    internal static void Execute(string recordID, long coder)
    {
        cDataAccess.GetInstance().ExecuteNonQuery(Command(recordID, coder));
    }

    private static ICommand Command(string recordID, long coder)
    {
        string commandText = " delete from VH_AbstractQueue where RecordID = @rID and Coder = @cID ";

        cCommand command = new cCommand(eCommandType.TextStatement, commandText);

        command.Parameters.Include(new cParameter("@rID", DbType.Int64, 0, recordID));
        command.Parameters.Include(new cParameter("@cID", DbType.Int64, 0, coder));

        return command;
    }
}
