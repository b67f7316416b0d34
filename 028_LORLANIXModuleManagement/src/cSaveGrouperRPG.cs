/*
 * Replaces the stored RPG grouping results for the module's record with the delete-then-insert
 * pair of commands also used for the FIM score. Both commands are keyed by
 * ModuleDataAccess.RecordKey. The insert takes the FIM motor and cognitive values, RG, RPG and
 * weight from fields FK108005 to FK108009. Execute only builds the commands and returns them for
 * the caller to run in order.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using System.Data;
using System.Text;

namespace LORLANIX.ModuleManagement
{
    internal static class cSaveGrouperRPG
    {
        /// <summary>
        /// Delete runs first so a re-save leaves one VALREFEN_FIM_RPG row per record.
        /// </summary>
        public static ICommands Execute(IModule module)
        {
            cCommands _commands = new cCommands();
            _commands.Include(DeleteSQL(module));
            _commands.Include(InsertSQL(module));
            return _commands;
        }

        /// <summary>
        /// Clears every VALREFEN_FIM_RPG row for the record; no row existing is not an error.
        /// </summary>
        private static ICommand DeleteSQL(IModule module)
        {
            StringBuilder _sql = new StringBuilder();
            _sql.Append(" delete VALREFEN_FIM_RPG where RecordID = @recordID");


            cCommand _command = new cCommand(eCommandType.TextStatement, _sql.ToString(), "");
            _command.Parameters.Include(new cParameter("@recordID", DbType.Int64, 0, module.ModuleDataAccess.RecordKey));


            return _command;
        }

        /// <summary>
        /// Writes a single row holding all five grouping values for the record.
        /// </summary>
        private static ICommand InsertSQL(IModule module)
        {
            StringBuilder _sql = new StringBuilder();
            _sql.Append(" insert into VALREFEN_FIM_RPG ([RecordID],[FIM_Motor],[FIM_Cognitive],[RG],[RPG],[Weight])");
            _sql.Append("  values (@rID,@fimMotor,@fimCognitive,@rg,@rpg,@weight)");

            cCommand _command = new cCommand(eCommandType.TextStatement, _sql.ToString(), "");
            _command.Parameters.Include(new cParameter("@rID", DbType.Int64, 0, module.ModuleDataAccess.RecordKey));
            _command.Parameters.Include(new cParameter("@fimMotor", DbType.Int32, 0, module.Fields["FK108005"].FieldElements[1][eFieldValueKey.System]));
            _command.Parameters.Include(new cParameter("@fimCognitive", DbType.Int32, 0, module.Fields["FK108006"].FieldElements[1][eFieldValueKey.System]));
            // RG is the only text value and is bound with size 50. The other values are numeric
            // and must convert to their DbType when the command runs: Int32 for the FIM and RPG
            // values and Double for weight.
            _command.Parameters.Include(new cParameter("@rg", DbType.String, 50, module.Fields["FK108007"].FieldElements[1][eFieldValueKey.System]));
            _command.Parameters.Include(new cParameter("@rpg", DbType.Int32, 0, module.Fields["FK108008"].FieldElements[1][eFieldValueKey.System]));
            _command.Parameters.Include(new cParameter("@weight", DbType.Double, 0, module.Fields["FK108009"].FieldElements[1][eFieldValueKey.System]));

            return _command;
        }
    }
}
