/*
 * Builds, without running, the two statements that copy one medication occurrence into the CCRS
 * deletion table. The first deletes earlier rows for the same record and FK202409 value, and the
 * second inserts the occurrence's current values. A null module yields an empty command
 * collection, so callers can include the result without checking. The delete is placed before the
 * insert so the pair replaces a matching row instead of adding a second one.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using System.Data;
using System.Text;

namespace LORLANIX.WinRecs
{
    public static class cMedicationDeletionCCRS
    {
        public static ICommands Execute(IModule module, int occurrence)
        {
            ICommands commands = new cCommands();
            if (module == null) return commands;
            commands.Include(DeleteCommand(module, occurrence));
            commands.Include(InsertCommand(module, occurrence));
            return commands;
        }

        private static ICommand DeleteCommand(IModule module, int occurrence)
        {
            // Rows are matched on RecordID and Y1 only, not on Occurrence, so a row with the same
            // Y1 under another occurrence number is also removed.
            cCommand commandText = new cCommand(eCommandType.TextStatement, " delete CCRS_SecU_MedicationDeleted where RecordID = @rKey and Y1 = @y1 ");
            commandText.Parameters.Include(new cParameter("@rKey", DbType.Int64, 0, module.ModuleDataAccess.RecordKey));
            commandText.Parameters.Include(new cParameter("@y1", DbType.String, 50, module.Fields["FK202409"].FieldElements[occurrence][eFieldValueKey.System]));
            return commandText;
        }

        private static ICommand InsertCommand(IModule module, int occurrence)
        {
            StringBuilder commandText = new StringBuilder();
            commandText.Append(" insert into CCRS_SecU_MedicationDeleted ([RecordID],[Occurrence],[U1],[U2],[U3],[U4],[U5],[U6],[Y1],[Y3]) ");
            // Y3 is always written as the fixed value 26057 rather than taken from a field.
            commandText.Append(" values (@rID,@occ,@u1,@u2,@u3,@u4,@u5,@u6,@y1,26057) ");
            ICommand command = new cCommand(eCommandType.TextStatement, commandText.ToString());
            command.Parameters.Include(new cParameter("@rID", DbType.Int64, 0, module.ModuleDataAccess.RecordKey));
            // Occurrence stores the occurrence number supplied by the caller, the same one used to
            // read every field below.
            command.Parameters.Include(new cParameter("@occ", DbType.Int32, 0, occurrence));
            // Each U column reads the same occurrence of its own field key, and the Int32
            // parameters are given the field's string value as it stands.
            command.Parameters.Include(new cParameter("@u1", DbType.String, 255, module.Fields["FK202403"].FieldElements[occurrence][eFieldValueKey.System]));
            command.Parameters.Include(new cParameter("@u2", DbType.Int32, 0, module.Fields["FK202404"].FieldElements[occurrence][eFieldValueKey.System]));
            command.Parameters.Include(new cParameter("@u3", DbType.Int32, 0, module.Fields["FK202405"].FieldElements[occurrence][eFieldValueKey.System]));
            command.Parameters.Include(new cParameter("@u4", DbType.Int32, 0, module.Fields["FK202406"].FieldElements[occurrence][eFieldValueKey.System]));
            // @u5 is declared with size 2, while the text parameters @u1 and @y1 use 255 and 50.
            command.Parameters.Include(new cParameter("@u5", DbType.String, 2, module.Fields["FK202407"].FieldElements[occurrence][eFieldValueKey.System]));
            command.Parameters.Include(new cParameter("@u6", DbType.Int32, 0, module.Fields["FK202408"].FieldElements[occurrence][eFieldValueKey.System]));
            // @y1 reads the same FK202409 value as the delete, which keeps the two statements
            // aimed at the same row.
            command.Parameters.Include(new cParameter("@y1", DbType.String, 50, module.Fields["FK202409"].FieldElements[occurrence][eFieldValueKey.System]));
            return command;
        }
    }
}
