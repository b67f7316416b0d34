/*
 * Updates one nursing area occurrence of a record in the DAD or SDS table with its move flag, SCU
 * number and transfer duration. Numeric values are parsed before being placed into the SQL, and
 * the update runs on the shared cDataAccess instance. Execute returns true once the statement has
 * executed.
 */
using System.Globalization;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.ModuleManagement;

internal static class cGALNEVIK_SaveSCU
{
    internal static bool Execute(bool IsDAD, string RecordID, string Occurrence, string Move,
        string PatientService, string TransferDuration)
    {
        cDataAccess.GetInstance()
            .ExecuteStatement(Command(IsDAD, RecordID, Occurrence, Move, PatientService, TransferDuration));
        return true;
    }

    private static ICommand Command(bool IsDAD, string RecordID, string Occurrence, string Move, string SCUNumber,
        string TransferDuration)
    {
        StringBuilder CommandSQL = new();
        CommandSQL.Append("update ");
        if (IsDAD)
            CommandSQL.Append("DAD_GALNEVIK_NursingArea");
        else
            CommandSQL.Append("SDS_GALNEVIK_NursingArea");
        CommandSQL.Append(" set Move = ");
        // An empty or null Move becomes 0. The other integer fields have no default and throw when
        // empty.
        if (string.IsNullOrEmpty(Move)) Move = "0";
        CommandSQL.Append(SqlInteger(Move));
        CommandSQL.Append(", SCUNumber = ");
        CommandSQL.Append(SqlInteger(SCUNumber));
        CommandSQL.Append(", TransferDuration = ");
        // TransferDuration goes through FormatVarchar, while the integers go through SqlInteger.
        CommandSQL.Append(TransferDuration.FormatVarchar());
        CommandSQL.Append(" Where RecordID = ");
        CommandSQL.Append(SqlInteger(RecordID));
        CommandSQL.Append(" and Occurrence = ");
        // RecordID and Occurrence together identify the row being updated.
        CommandSQL.Append(SqlInteger(Occurrence));

        return new cCommand(eCommandType.TextStatement, CommandSQL.ToString());
    }

    private static string SqlInteger(string value)
    {
        return long.Parse(value, NumberStyles.Integer, CultureInfo.InvariantCulture)
            .ToString(CultureInfo.InvariantCulture);
    }
}
