/*
 * Marks the module's current record as deleted by setting its delete flag column to 3 in the
 * module's base search table. The table name, flag column, key column and key value all come from
 * ModuleDataAccess and are placed into the statement text.
 */
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.Tools
{
    internal static class cRecordDelete
    {
        public static void Execute(IModule module)
        {
            cDataAccess.GetInstance().ExecuteStatement(Command(module));
        }

        private static ICommand Command(IModule module)
        {
            StringBuilder command = new StringBuilder();

            // With table T, flag F, key column K and key 12, the text reads "update T set F = 3
            // where K = 12".
            command.Append("update ");
            command.Append(module.ModuleDataAccess.BaseSearchTable);
            command.Append(" set ");
            command.Append(module.ModuleDataAccess.DeleteFlagName);
            command.Append(" = 3 ");
            command.Append(" where ");
            command.Append(module.ModuleDataAccess.RecordKeyName);
            command.Append(" = ");
            command.Append(module.ModuleDataAccess.RecordKey);

            return new cCommand(eCommandType.TextStatement, command.ToString());
        }
    }
}
