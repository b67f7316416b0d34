/*
 * Reads one column of one record from a table the caller names, optionally translating the value
 * through a lookup table. The table, column and lookup names go into the SQL text itself, and only
 * the record id is a parameter. Execute therefore checks each name against SafeIdentifier first
 * and returns "" without querying if any name fails.
 */
using System.Data;
using System.Text.RegularExpressions;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.ClientInterfaces;

internal static class cGetObraRia_ColumnValue
{
    /// <summary>
    /// Matches letters, digits, underscores, dots and square brackets, and also the empty string. A
    /// name containing a space or semicolon fails.
    /// </summary>
    private static readonly Regex SafeIdentifier = new Regex(@"^[\w\.\[\]]*$");

    public static string Execute(string recordid, string tablename, string columnname, string lookuptable)
    {
        if (!IsSafeIdentifier(tablename) || !IsSafeIdentifier(columnname) || !IsSafeIdentifier(lookuptable)) return "";

        var dataAccess = cDataAccess.GetInstance();
        var command = Command(recordid, tablename, columnname, lookuptable);
        var val = dataAccess.ExecuteScalar(command);
        return val != null ? val.ToString() : "";
    }

    private static bool IsSafeIdentifier(string name) => name == null || SafeIdentifier.IsMatch(name);

    private static ICommand Command(string recordid, string tablename, string columnname, string lookuptable)
    {
        string commandText;
        // With a lookup table, a numeric column value is cast to int (a non-numeric value becomes
        // 0) and used as recordid in the lookup table, whose validatecode is returned. Example: a
        // column value of "12" returns validatecode of lookup row 12.
        if (lookuptable.Length == 0)
        {
            commandText = $"select {columnname} from {tablename} where [RecordID] = @RecordID";
        }
        else
        {
            commandText = $"select validatecode from {lookuptable} where recordid in (select (case when isnumeric({columnname}) = 1 then cast({columnname} as int) else 0 end) from {tablename} where [RecordID] = @RecordID)";
        }

        var command = new cCommand(eCommandType.StoredProcedure, commandText, "");
        // recordid must be an integer string; int.Parse throws FormatException otherwise.
        command.Parameters.Include(new cParameter("@RecordID", DbType.Int32, 0, int.Parse(recordid)));
        return command;
    }
}
