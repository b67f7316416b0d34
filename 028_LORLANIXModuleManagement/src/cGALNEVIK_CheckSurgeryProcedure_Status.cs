/*
 * Replaces a record's surgical procedure rows with rows that are stored under the negated
 * RecordID, if any such rows exist. Execute runs one conditional batch through the shared
 * cDataAccess instance. The batch checks for -RecordID rows, deletes the current rows, and then
 * renumbers the negative rows to the positive id.
 */
using System.Globalization;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.ModuleManagement;

internal static class cGALNEVIK_CheckSurgeryProcedure_Status
{
    internal static bool Execute(bool IsDAD, string RecordID)
    {
        cDataAccess.GetInstance().ExecuteStatement(Command(IsDAD, RecordID));
        // The method returns true whenever ExecuteStatement returns without throwing. It does not
        // report whether any rows were moved.
        return true;
    }

    private static ICommand Command(bool IsDAD, string RecordID)
    {
        //----------------------------------------
        // IFY 7 Fix
        // Use to check the SurgicalProcedure table to see if there is any previous records to move
        // Where RecordID was updated to -RecordID
        // Used when the interval finalize process is running.
        //----------------------------------------
        RecordID = SqlInteger(RecordID);
        StringBuilder CommandSQL = new();
        string Table;
        if (IsDAD)
            Table = "DAD_GALNEVIK_SurgicalProcedure";
        else
            Table = "SDS_GALNEVIK_SurgicalProcedure";
        // Example with RecordID "123": if rows with RecordID -123 exist, the rows with 123 are
        // deleted and the -123 rows become 123. Otherwise nothing changes.
        CommandSQL.Append("if exists (select * from dbo.");
        CommandSQL.Append(Table);
        CommandSQL.Append(" where RecordID = -");
        CommandSQL.Append(RecordID);
        CommandSQL.AppendLine(") ");
        CommandSQL.AppendLine("begin ");
        // The delete must run before the update, or the renumbered rows would be removed along
        // with the old ones.
        CommandSQL.Append(" Delete from dbo.");
        CommandSQL.Append(Table);
        CommandSQL.Append(" where RecordID = ");
        CommandSQL.AppendLine(RecordID);
        CommandSQL.Append(" Update dbo.");
        CommandSQL.Append(Table);
        CommandSQL.Append(" set RecordID = " + RecordID + " where RecordID = -");
        CommandSQL.AppendLine(RecordID);
        CommandSQL.Append("end ");

        return new cCommand(eCommandType.TextStatement, CommandSQL.ToString());
    }

    /// <summary>
    /// NumberStyles.Integer allows surrounding whitespace and a leading sign. Null, empty or
    /// non-numeric input throws, as does a value outside the long range. The result is reformatted
    /// invariantly, so " 0042 " becomes "42".
    /// </summary>
    private static string SqlInteger(string value)
    {
        return long.Parse(value, NumberStyles.Integer, CultureInfo.InvariantCulture)
            .ToString(CultureInfo.InvariantCulture);
    }
}
