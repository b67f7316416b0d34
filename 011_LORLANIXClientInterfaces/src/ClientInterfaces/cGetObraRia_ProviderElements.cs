/*
 * Reads a provider's element value from PRVDR_Elements by provider id and KeyCode, optionally
 * mapping it through a lookup table to that table's validatecode. Only the lookup table name is
 * concatenated into the SQL. A non-null name that fails SafeIdentifier makes Execute return ""
 * without querying.
 */
using System.Data;
using System.Text.RegularExpressions;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.ClientInterfaces;

internal static class cGetObraRia_ProviderElements
{
    private static readonly Regex SafeIdentifier = new Regex(@"^[\w\.\[\]]*$");

    public static string Execute(string provider, string element, string lookuptable)
    {
        if (lookuptable != null && !SafeIdentifier.IsMatch(lookuptable)) return "";

        var dataAccess = cDataAccess.GetInstance();
        var command = Command(provider, element, lookuptable);
        var val = dataAccess.ExecuteScalar(command);
        return val != null ? val.ToString() : "";
    }

    private static ICommand Command(string provider, string element, string lookuptable)
    {
        string commandText;
        // A null or empty lookup table reads KeyValue directly. Otherwise a numeric KeyValue is
        // cast to int to pick the lookup row, and a non-numeric one becomes 0.
        if (string.IsNullOrEmpty(lookuptable))
        {
            commandText = "select [KeyValue] from [dbo].[PRVDR_Elements] where [RecordID] = @RecordID and [KeyCode] = @KeyCode";
        }
        else
        {
            commandText = @"select validatecode from " + lookuptable + @" where recordid in (select (case when isnumeric([KeyValue]) = 1 then cast([KeyValue] as int) else 0 end) from [dbo].[PRVDR_Elements] where [RecordID] = @RecordID and [KeyCode] = @KeyCode)";
        }

        var command = new cCommand(eCommandType.StoredProcedure, commandText, "");
        // provider must be an integer string, because int.Parse throws FormatException otherwise;
        // element is passed as a string parameter.
        command.Parameters.Include(new cParameter("@RecordID", DbType.Int32, 0, int.Parse(provider)));
        command.Parameters.Include(new cParameter("@KeyCode", DbType.String, 50, element));
        return command;
    }
}
