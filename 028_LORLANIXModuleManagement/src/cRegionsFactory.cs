/*
 * Loads all regions with a batch of four queries and builds one cRegion per REGN_LookUp row. Each
 * region gets the interchange, element and message rows that share its RecordID.
 */
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using System.Linq;

namespace LORLANIX.ModuleManagement;

internal static class cRegionsFactory
{
    internal static cRegions Create(IUser user)
    {
        ICommands cmds = new cCommands();
        cmds.Include(new cCommand(eCommandType.TextStatement,
            "select [RecordID],[UserCode],[ValidateCode],[UserDescription],[ValidateDescription],[LookUpNote],[ValidFrom],[ValidTo],[InterfaceOut] from REGN_LookUp with (nolock) "));
        cmds.Include(new cCommand(eCommandType.TextStatement,
            "select [RecordID],[InterchangeCode] from REGN_Interchange with (nolock) "));
        cmds.Include(new cCommand(eCommandType.TextStatement,
            "select [RecordID],[KeyCode],[KeyValue] from REGN_Elements with (nolock) "));
        cmds.Include(new cCommand(eCommandType.TextStatement,
            "select [RecordID],[PrivacyMessage] from REGN_Message with (nolock) "));
        // Tables are read by position, so their order must match the order in which the commands
        // were included.
        using var dataSet = cDataAccess.GetInstance().RetrieveStatements(cmds);
        if (dataSet == null || dataSet.Tables[0].Rows.Count == 0)
        {
            // Having no region at all is an error here, unlike institutions, so callers get an
            // exception instead of an empty collection.
            throw new WinRecsException(eWinRecsExceptionType.NO_RECORD,
                "Could not find record to load region profile");
        }

        var regions = new cRegions();
        foreach (DataRow regionRow in dataSet.Tables[0].Rows)
        {
            // Each filter is a text expression such as RecordID = 7, and a region with no matching
            // rows gets empty arrays.
            var interfaces = dataSet.Tables[1].Select("RecordID = " + regionRow["RecordID"]);
            var elements = dataSet.Tables[2].Select("RecordID = " + regionRow["RecordID"]);
            var privacyMessage = dataSet.Tables[3].Select("RecordID = " + regionRow["RecordID"]);
            regions.Include(new cRegion(regionRow, interfaces, elements, privacyMessage));
        }

        return regions;
    }
}
