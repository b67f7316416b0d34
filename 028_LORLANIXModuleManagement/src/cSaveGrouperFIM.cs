/*
 * Replaces the stored FIM score for the module's record. Execute returns two commands, a delete
 * and then an insert, both keyed by ModuleDataAccess.RecordKey. It only builds them; the caller
 * runs them, and it must keep that order so the new row is not removed.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using System.Data;
using System.Text;

namespace LORLANIX.ModuleManagement
{
    internal static class cSaveGrouperFIM
    {
        public static ICommands Execute(IModule module)
        {
            cCommands _commands = new cCommands();
            _commands.Include(DeleteSQL(module));
            _commands.Include(InsertSQL(module));
            return _commands;
        }

        /// <summary>
        /// Removes every existing VALREFEN_FIM_Score row for the record, so the delete also succeeds
        /// when there is none.
        /// </summary>
        private static ICommand DeleteSQL(IModule module)
        {
            StringBuilder _sql = new StringBuilder();
            _sql.Append(" delete VALREFEN_FIM_Score where RecordID = @recordID");


            cCommand _command = new cCommand(eCommandType.TextStatement, _sql.ToString(), "");
            _command.Parameters.Include(new cParameter("@recordID", DbType.Int64, 0, module.ModuleDataAccess.RecordKey));


            return _command;
        }

        /// <summary>
        /// Adds one row pairing the record key with the score taken from field FK108004.
        /// </summary>
        private static ICommand InsertSQL(IModule module)
        {
            StringBuilder _sql = new StringBuilder();
            _sql.Append(" insert into VALREFEN_FIM_Score ([RecordID],[FIM_Score]) ");
            _sql.Append("  values (@rID,@fimscore)");

            cCommand _command = new cCommand(eCommandType.TextStatement, _sql.ToString(), "");
            _command.Parameters.Include(new cParameter("@rID", DbType.Int64, 0, module.ModuleDataAccess.RecordKey));
            // The score is bound as Int32, so the field's system value must convert to an integer
            // when the command runs.
            _command.Parameters.Include(new cParameter("@fimScore", DbType.Int32, 0, module.Fields["FK108004"].FieldElements[1][eFieldValueKey.System]));

            return _command;
        }
    }
}
