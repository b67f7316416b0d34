/*
 * Updates one admitting service occurrence of a record in the DAD or SDS table with its move flag,
 * patient service, transfer duration and day count. Integer inputs are parsed before being placed
 * into the statement, and the update runs through the shared cDataAccess instance. Execute returns
 * true once the statement has executed.
 */
using System.Globalization;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.ModuleManagement;

internal static class cGALNEVIK_SavePatientService
{
    internal static bool Execute(bool IsDAD, string RecordID, string Occurrence, string Move,
        string PatientService, string TransferDuration, string TransferDurationDays)
    {
        cDataAccess.GetInstance().ExecuteStatement(Command(IsDAD, RecordID, Occurrence, Move, PatientService,
            TransferDuration, TransferDurationDays));
        return true;
    }

    private static ICommand Command(bool IsDAD, string RecordID, string Occurrence, string Move,
        string PatientService, string TransferDuration, string TransferDurationDays)
    {
        StringBuilder CommandSQL = new();
        CommandSQL.Append("update ");
        if (IsDAD)
            CommandSQL.Append(" DAD_GALNEVIK_AdmittingService ");
        else
            CommandSQL.Append(" SDS_GALNEVIK_AdmittingService ");
        CommandSQL.Append(" set Move = ");
        // An empty or null Move is stored as 0 rather than failing in the integer parse.
        if (string.IsNullOrEmpty(Move)) Move = "0";
        CommandSQL.Append(SqlInteger(Move));
        CommandSQL.Append(", PatientService = ");
        // PatientService has no default, so an empty or non-integer value throws.
        CommandSQL.Append(SqlInteger(PatientService));
        CommandSQL.Append(", TransferDuration = ");
        CommandSQL.Append(TransferDuration.FormatVarchar());
        CommandSQL.Append(", TransferDurationDays = ");
        // A numeric TransferDurationDays is written as is. For example, "3" is stored as 3, while
        // "" or "n/a" is stored as null.
        if (TransferDurationDays.IsNumber())
            CommandSQL.Append(TransferDurationDays);
        else
            CommandSQL.Append(" null ");
        CommandSQL.Append(" where RecordID = ");
        // RecordID and Occurrence together select the single occurrence row to update.
        CommandSQL.Append(SqlInteger(RecordID));
        CommandSQL.Append(" and Occurrence = ");
        CommandSQL.Append(SqlInteger(Occurrence));

        return new cCommand(eCommandType.TextStatement, CommandSQL.ToString());
    }

    /// <summary>
    /// The value is parsed invariantly as a long and written back without a "+" sign or leading
    /// zeros, so "007" becomes "7". Input that is not an integer throws.
    /// </summary>
    private static string SqlInteger(string value)
    {
        return long.Parse(value, NumberStyles.Integer, CultureInfo.InvariantCulture)
            .ToString(CultureInfo.InvariantCulture);
    }
}
