/*
 * Queues three SQL updates on VH_Record and sends them together to the shared data access
 * instance. The three differ only in the AppID they match. Each update points the LinkID of rows
 * flagged IsDelete = 3 at the RecordID of a flagged row that has the same LinkID and that AppID.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.Tools;

/// <summary>Updates the clone links after a merge / unmerge operations occurs.</summary>
internal static class cSaveCloneLinks
{
    public static void Execute() =>
        cDataAccess.GetInstance().ExecuteStatements(Commands());

    private static ICommands Commands()
    {
        var result = new cCommands();
        result.Include(CommandVALREFEN());
        result.Include(CommandCCRS());
        result.Include(CommandMHRS());
        return result;
    }

    /// <summary>
    /// The derived table u holds only rows with this AppID. Any flagged row, whatever its own
    /// AppID, that shares a LinkID with one of those rows gets that row's RecordID as its new
    /// LinkID.
    /// </summary>
    private static ICommand CommandVALREFEN() => new cCommand(eCommandType.TextStatement,
        "update VH_Record set VH_Record.LinkID = u.RecordID " +
        "from (select RecordID, LinkID from VH_Record where AppID = 100000 and IsDelete = 3) u " +
        "where VH_Record.IsDelete = 3 and VH_Record.LinkID = u.LinkID ", "");

    private static ICommand CommandCCRS() => new cCommand(eCommandType.TextStatement,
        "update VH_Record set VH_Record.LinkID = u.RecordID " +
        "from (select RecordID, LinkID from VH_Record where AppID = 200000 and IsDelete = 3) u " +
        "where VH_Record.IsDelete = 3 and VH_Record.LinkID = u.LinkID ", "");

    private static ICommand CommandMHRS() => new cCommand(eCommandType.TextStatement,
        "update VH_Record set VH_Record.LinkID = u.RecordID " +
        "from (select RecordID, LinkID from VH_Record where AppID = 300000 and IsDelete = 3) u " +
        "where VH_Record.IsDelete = 3 and VH_Record.LinkID = u.LinkID ", "");
}
