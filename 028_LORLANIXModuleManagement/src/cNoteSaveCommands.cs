/*
 * Builds the command batch that saves a record's notes. It deletes every stored note of the record
 * and then adds an insert for each note the module holds, so the table is rewritten from the
 * in-memory list. The delete is included before any insert.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.EditsRules;
using System;
using System.Data;
using System.Text;

namespace LORLANIX.ModuleManagement
{
    public static class cNoteSaveCommands
    {
        public static ICommands Execute(IModule module)
        {
            var commands = new cCommands();

            var command = DeleteCommand(module.ModuleDataAccess.NotesTable, module.ModuleDataAccess.RecordKey);

            commands.Include(command);

            foreach (var note in module.RecordNotes)
            {
                // SaveSQL clears each note's new and updated flags while the batch is being built,
                // before any command runs.
                var sql = note.SaveSQL(module.ModuleDataAccess.NotesTable);

                if (sql.Length > 0)
                {
                    var insertCommand = new cCommand(eCommandType.TextStatement, sql, "");
                    // Binds the note body to the @note placeholder that SaveSQL leaves in the
                    // text.
                    insertCommand.Parameters.Include(new cParameter("@note", DbType.String, 0, note.Note));

                    commands.Include(insertCommand);
                }
            }

            return commands;
        }

        private static ICommand DeleteCommand(string tableName, long recordID)
        {
            var sql = new StringBuilder();
            sql.Append(" delete ");
            sql.Append(tableName);
            sql.Append(" where RecordID = @dRecordID");

            var command = new cCommand(eCommandType.TextStatement, sql.ToString(), "");
            command.Parameters.Include(new cParameter("@dRecordID", DbType.Int64, 0, recordID));

            return command;
        }
    }
}
