/*
 * Marks one chart manage audit row, picked by its audit ID, as undone by setting its UnDoState to
 * 2.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using System.Text;

namespace LORLANIX.Tools;

/// <summary>Changes the primary state of the unmerge to an undone state.</summary>
internal static class cSaveUnMergeStatusUndo
{
    public static void Execute(Guid auditID) =>
        cDataAccess.GetInstance().ExecuteStatement(Command(auditID));

    private static ICommand Command(Guid auditID)
    {
        var result = new StringBuilder();
        // The Guid is written in its default hyphenated form between single quotes.
        result.Append("update AUD_ChartManageCPI set UnDoState = 2 where AuditID = '");
        result.Append(auditID);
        result.Append("'");
        return new cCommand(eCommandType.TextStatement, result.ToString(), "");
    }
}
