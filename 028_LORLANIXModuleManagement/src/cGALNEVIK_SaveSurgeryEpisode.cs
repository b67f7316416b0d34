/*
 * Updates the episode number and duration of one surgical episode of a record in the DAD or SDS
 * table. Execute builds the update with Command, runs it on the shared cDataAccess instance, and
 * returns true once it has executed.
 */
using System.Globalization;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.ModuleManagement;

internal static class cGALNEVIK_SaveSurgeryEpisode
{
    internal static bool Execute(bool IsDAD, string RecordID, string ORURN, string Episode, string Duration)
    {
        cDataAccess.GetInstance().ExecuteStatement(Command(IsDAD, RecordID, ORURN, Episode, Duration));
        return true;
    }

    private static ICommand Command(bool IsDAD, string RecordID, string ORURN, string Episode, string Duration)
    {
        StringBuilder CommandSQL = new();
        CommandSQL.Append("Update dbo.");
        if (IsDAD)
            CommandSQL.Append("DAD_GALNEVIK_SurgicalEpisode ");
        else
            CommandSQL.Append("SDS_GALNEVIK_SurgicalEpisode ");
        CommandSQL.Append(" set OREpisode = ");
        // Episode has no empty default, so an empty or non-integer value throws before the update
        // is built.
        CommandSQL.Append(SqlInteger(Episode));
        CommandSQL.Append(", ORDuration = ");
        // The duration is passed through FormatVarchar, while the episode and both keys are parsed
        // as integers.
        CommandSQL.Append(Duration.FormatVarchar());
        CommandSQL.Append(" where RecordID = ");
        CommandSQL.Append(SqlInteger(RecordID));
        CommandSQL.Append(" and ORURN = ");
        // ORURN is parsed as an integer too, and together with RecordID it selects the episode
        // row.
        CommandSQL.Append(SqlInteger(ORURN));

        return new cCommand(eCommandType.TextStatement, CommandSQL.ToString());
    }

    private static string SqlInteger(string value)
    {
        return long.Parse(value, NumberStyles.Integer, CultureInfo.InvariantCulture)
            .ToString(CultureInfo.InvariantCulture);
    }
}
