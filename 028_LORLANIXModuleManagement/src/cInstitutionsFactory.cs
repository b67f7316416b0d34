/*
 * Loads all institutions with one batch of four queries. It then builds a cInstitution for each
 * lookup row, passing the rows of the other three result tables that share its RecordID.
 */
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using System.Linq;

namespace LORLANIX.ModuleManagement;

internal static class cInstitutionsFactory
{
    internal static cInstitutions Create(IUser user)
    {
        ICommands cmds = new cCommands();
        cmds.Include(new cCommand(eCommandType.TextStatement,
            "select [RecordID],[RegionID],[HospitalID],[FilterLink],[UserCode],[ValidateCode],[UserDescription],[ValidateDescription],[LookUpNote],[ValidFrom],[ValidTo],[InterfaceOut] from INST_LookUp with (nolock) "));
        cmds.Include(new cCommand(eCommandType.TextStatement,
            "select [RecordID],[InterchangeCode] from INST_Interchange with (nolock) "));
        cmds.Include(new cCommand(eCommandType.TextStatement,
            "select [RecordID],[KeyCode],[KeyValue] from INST_Elements with (nolock) "));
        cmds.Include(new cCommand(eCommandType.TextStatement,
            "select [RecordID],[KeyCode],[KeyValue] from INST_Settings with (nolock) "));
        // Tables are read by position, so Tables[0] must be the INST_LookUp result and Tables[1]
        // to [3] must follow the order the later commands were included.
        using var dataSet = cDataAccess.GetInstance().RetrieveStatements(cmds);
        var institutions = new cInstitutions();
        if (dataSet == null || dataSet.Tables[0].Rows.Count == 0)
        {
            // No rows gives an empty collection rather than an exception, unlike the region
            // factory.
            return institutions;
        }

        foreach (DataRow row in dataSet.Tables[0].Rows)
        {
            // The filter is built as text, for example RecordID = 42, and Select returns an empty
            // array when nothing matches.
            var elements = dataSet.Tables[1].Select("RecordID = " + row["RecordID"]);
            var settings = dataSet.Tables[2].Select("RecordID = " + row["RecordID"]);
            var privacyMessage = dataSet.Tables[3].Select("RecordID = " + row["RecordID"]);
            institutions.Include(new cInstitution(row, elements, settings, privacyMessage));
        }


        return institutions;
    }
}
