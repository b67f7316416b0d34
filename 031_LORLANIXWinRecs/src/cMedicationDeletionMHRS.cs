/*
 * Builds, without running, the statement pair that copies one medication occurrence into the MHRS
 * deletion table. The first deletes rows for the same record and FK302359 value, and the second
 * inserts that occurrence's current field values. Execute returns an empty collection for a null
 * module. It adds the delete before the insert so a matching row is replaced rather than
 * duplicated.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using System.Data;
using System.Text;

namespace LORLANIX.WinRecs
{
    public static class cMedicationDeletionMHRS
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
            // The match uses RecordID and X1 only, so an existing row with the same X1 is removed
            // whatever its Occurrence value.
            cCommand commandText = new cCommand(eCommandType.TextStatement, " delete MHRS_MedicationDeleted where RecordID = @rKey and X1 = @x1 ");
            commandText.Parameters.Include(new cParameter("@rKey", DbType.Int64, 0, module.ModuleDataAccess.RecordKey));
            commandText.Parameters.Include(new cParameter("@x1", DbType.String, 50, module.Fields["FK302359"].FieldElements[occurrence][eFieldValueKey.System]));
            return commandText;
        }

        private static ICommand InsertCommand(IModule module, int occurrence)
        {
            StringBuilder commandText = new StringBuilder();
            commandText.Append(" insert into MHRS_MedicationDeleted ([RecordID],[Occurrence], X1, X2, X70, R2b, R2c, R2d, R2e, R2f) ");
            // X2 is always inserted as the fixed value 300051; every other column comes from a
            // parameter.
            commandText.Append(" values (@rID,@occ,@x1,300051,@x70, @r2b, @r2c, @r2d, @r2e, @r2f) ");
            ICommand command = new cCommand(eCommandType.TextStatement, commandText.ToString());
            command.Parameters.Include(new cParameter("@rID", DbType.Int64, 0, module.ModuleDataAccess.RecordKey));
            // The occurrence number passed in is stored as-is and also selects which field element
            // each parameter reads.
            command.Parameters.Include(new cParameter("@occ", DbType.Int32, 0, occurrence));
            command.Parameters.Include(new cParameter("@x1", DbType.String, 50, module.Fields["FK302359"].FieldElements[occurrence][eFieldValueKey.System]));
            // X70 and R2b are taken from FK302353 and FK302354, showing that column names and
            // field keys do not line up one-to-one.
            command.Parameters.Include(new cParameter("@x70", DbType.String, 50, module.Fields["FK302353"].FieldElements[occurrence][eFieldValueKey.System]));
            command.Parameters.Include(new cParameter("@r2b", DbType.String, 50, module.Fields["FK302354"].FieldElements[occurrence][eFieldValueKey.System]));
            // The Int32 parameters receive each field's string value unchanged.
            command.Parameters.Include(new cParameter("@r2c", DbType.Int32, 0, module.Fields["FK302355"].FieldElements[occurrence][eFieldValueKey.System]));
            command.Parameters.Include(new cParameter("@r2d", DbType.Int32, 0, module.Fields["FK302356"].FieldElements[occurrence][eFieldValueKey.System]));
            command.Parameters.Include(new cParameter("@r2e", DbType.Int32, 0, module.Fields["FK302357"].FieldElements[occurrence][eFieldValueKey.System]));
            // @r2f is declared with size 2, unlike the size-50 text parameters.
            command.Parameters.Include(new cParameter("@r2f", DbType.String, 2, module.Fields["FK302358"].FieldElements[occurrence][eFieldValueKey.System]));
            return command;
        }
    }
}
