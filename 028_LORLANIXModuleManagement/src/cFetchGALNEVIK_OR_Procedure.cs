/*
 * Reads the surgical procedures of one record, each joined to its surgical episode in the same DAD
 * or SDS table family. The joined episode number is used to order the rows. Execute builds the
 * statement with Command and runs it on the shared cDataAccess instance. Procedures without a
 * matching episode are left out by the inner join.
 */
using System.Data;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.ModuleManagement;

internal static class cFetchGALNEVIK_OR_Procedure
{
    public static DataSet Execute(bool isDAD, long recordID)
    {
        return cDataAccess.GetInstance().RetrieveStatement(Command(isDAD, recordID));
    }

    private static ICommand Command(bool isDAD, long recordID)
    {
        //---------------------------------------------------
        // Must return the following:
        // 1 RecordID
        // 2 ORURN
        // 3 OREpisodeSubOccurrence
        // 4 ORMove --
        // 5 ORCCI --
        // 6 ORFlaggedIntervention--
        // 7 ORHAProcedure--
        // 8 ORProcedureSurgeon
        // 9 ORSeverity--
        // 10 ORSide--
        // 11 ORPS --
        // 12 ORWound --
        // 13 ORHAProcedureDescription --
        //---------------------------------------------------
        StringBuilder CommandSQL = new();

        // RecordID and ORURN are qualified with a because both joined tables contain them.
        CommandSQL.Append("select a.RecordID, a.ORURN, OREpisodeSubOccurrence, ");
        // ORMove and ORCCI default to 0. The text columns default to an empty string.
        CommandSQL.Append(" ORMove = isnull(ORMove, 0), ");
        CommandSQL.Append(" ORCCI = isnull(ORCCI, 0), ");
        CommandSQL.Append(" ORFlaggedIntervention = isnull(ORFlaggedIntervention, ''), ");
        CommandSQL.Append(" ORHAProcedure = isnull(ORHAProcedure, ''), ");
        CommandSQL.Append(" ORProcedureSurgeon = isnull(ORProcedureSurgeon, ''), ");
        CommandSQL.Append(" ORSeverity = isnull(ORSeverity, ''), ");
        CommandSQL.Append(" ORSide = isnull(ORSide, ''), ");
        CommandSQL.Append(" ORPS = isnull(ORPS, ''), ");
        CommandSQL.Append(" ORWound = isnull(ORWound, ''), ");
        CommandSQL.Append(" ORHAProcedureDescription = isnull(ORHAProcedureDescription, '') ");
        CommandSQL.Append("from dbo.");
        // The prefix is chosen twice from the same isDAD flag, so the procedure table and the
        // episode table always come from the same family.
        if (isDAD)
            CommandSQL.Append("DAD");
        else
            CommandSQL.Append("SDS");
        CommandSQL.Append("_GALNEVIK_SurgicalProcedure a with (nolock) ");
        CommandSQL.Append(" inner join ");
        if (isDAD)
            CommandSQL.Append("DAD");
        else
            CommandSQL.Append("SDS");
        // Joining on both RecordID and ORURN ties each procedure to exactly its own episode row
        // within the record.
        CommandSQL.Append(
            "_GALNEVIK_SurgicalEpisode b with (nolock) on a.RecordID = b.RecordID and a.ORURN = b.ORURN ");

        CommandSQL.Append(" where a.RecordID = ");
        CommandSQL.Append(recordID);
        // The order is b.OREpisode, then ORURN, then sub-occurrence. Procedures are therefore
        // listed in episode order even though OREpisode lives only in the episode table.
        CommandSQL.Append(" order by b.OREpisode, a.ORURN, OREpisodeSubOccurrence ");
        return new cCommand(eCommandType.TextStatement, CommandSQL.ToString());
    }
}
