/*
 * Reads the distinct non-empty Note values stored for a record in a caller-named table, packs them
 * as XML for the database function dbo.GetInterfaceIn and returns its text result.
 */
using System;
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.ClientInterfaces.CustomGALNEVIK.SurgicalScreen;

internal static class cFetchNotes
{
    public static string Execute( long recordId, string table )
    {
        string result = "";
        IDataAccess dataAccess = cDataAccess.GetInstance();
        // Any failure, including a null scalar whose ToString throws, is caught and leaves the
        // empty string.
        try
        {
            result = dataAccess.ExecuteScalar( Command( recordId, table) ).ToString() ?? "";
        }
        catch {};
        return result;
    }
    private static ICommand Command( long recordId, string table )
    {
        // The table name is pasted over #### as text, while the record ID goes in as the @RecordID
        // parameter.
        cCommand command = new cCommand( eCommandType.ParameterizedQuery, @"
select isnull(dbo.GetInterfaceIn(CAST((SELECT DISTINCT [Note] AS Value FROM #### where [RecordID]  = @RecordID and isnull([Note], '') <> '' FOR XML RAW) AS XML)), '')
".Replace("####", table) );
        command.Parameters.Include( new cParameter( "@RecordID", DbType.Int32, 0, recordId ) );
        return command;
    }
}
