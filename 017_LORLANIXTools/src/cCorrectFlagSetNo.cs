/*
 * Resets the correction flag of a module's current record by writing a module-specific value into
 * VH_Status.IsCorrect for its RecordKey. Execute asks Commands for a batch of parameterized
 * updates and hands it to the shared data access instance in one ExecuteStatements call. Commands
 * picks a builder by the module's ModuleType, and each builder creates a fresh command list. The
 * NACRS builder adds a second update that zeroes VH_CJRR.IsCorrect for the same record.
 */
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utility;

namespace LORLANIX.Tools
{
    internal static class cCorrectFlagSetNo
    {
        /// <summary>
        /// ModuleDataAccess.RecordKey must already identify the record to reset, because it is read
        /// while the commands are built.
        /// </summary>
        public static void Execute(IModule module)
        {
            cDataAccess.GetInstance().ExecuteStatements(Commands(module));
        }

        /// <summary>
        /// Maps each of the twelve listed module types to its builder. Any other type returns null,
        /// and Execute passes that value on to ExecuteStatements.
        /// </summary>
        private static ICommands Commands(IModule module)
        {
            switch (module.ModuleElement.ModuleType)
            {
                case eModuleType.DAD           : return CommandsDAD(module);
                case eModuleType.SDS : return CommandsSDS(module);
                case eModuleType.NACRS               : return CommandsNACRS(module);
                case eModuleType.CJRRH   : return CommandsCJRRH(module);
                case eModuleType.CJRRK   : return CommandsCJRRK(module);
                case eModuleType.VALREFEN      : return CommandsVALREFEN(module);
                case eModuleType.CCRS      : return CommandsCCRS(module);
                case eModuleType.IRRS     : return CommandsIRRS(module);
                case eModuleType.MHRS: return CommandsMHRS(module);
                case eModuleType.ZENVAFEN: return CommandsZENVAFEN(module);
                case eModuleType.OCAN  : return CommandsOCAN(module);
                case eModuleType.VHIST      : return CommandsVH(module);
                default                              : return null;
            }
        }

        /// <summary>
        /// For VHIST modules IsCorrect is set to 0 rather than to a module-specific code.
        /// </summary>
        private static ICommands CommandsVH(IModule module)
        {
            ICommands commands = new cCommands();
            // RecordKey is bound as an Int64 parameter instead of being appended to the statement
            // text.
            ICommand command = new cCommand(eCommandType.TextStatement, " update VH_Status set IsCorrect = 0 where RecordID = @recordID ");
            command.Parameters.Include(new cParameter("@recordID", DbType.Int64, 0, module.ModuleDataAccess.RecordKey));
            commands.Include(command);
            return commands;
        }

        /// <summary>
        /// Every builder except NACRS follows this pattern: one parameterized update of VH_Status
        /// keyed by RecordID. They differ only in the code written to IsCorrect.
        /// </summary>
        private static ICommands CommandsDAD(IModule module)
        {
            ICommands commands = new cCommands();
            ICommand command = new cCommand(eCommandType.TextStatement, " update VH_Status set IsCorrect = 2091 where RecordID = @recordID ");
            command.Parameters.Include(new cParameter("@recordID", DbType.Int64, 0, module.ModuleDataAccess.RecordKey));
            commands.Include(command);
            return commands;
        }

        /// <summary>
        /// SDS writes its own code; the parameter setup matches DAD.
        /// </summary>
        private static ICommands CommandsSDS(IModule module)
        {
            ICommands commands = new cCommands();
            ICommand command = new cCommand(eCommandType.TextStatement, " update VH_Status set IsCorrect = 16091 where RecordID = @recordID ");
            command.Parameters.Include(new cParameter("@recordID", DbType.Int64, 0, module.ModuleDataAccess.RecordKey));
            commands.Include(command);
            return commands;
        }

        /// <summary>
        /// NACRS touches two tables. The status row gets its own code, and the VH_CJRR row for the
        /// same RecordID is set to 0.
        /// </summary>
        private static ICommands CommandsNACRS(IModule module)
        {
            ICommands commands = new cCommands();

            ICommand commandStatus = new cCommand(eCommandType.TextStatement, " update VH_Status set IsCorrect = 4011 where RecordID = @recordID ");
            commandStatus.Parameters.Include(new cParameter("@recordID", DbType.Int64, 0, module.ModuleDataAccess.RecordKey));

            ICommand commandCJRR = new cCommand(eCommandType.TextStatement, " update VH_CJRR set IsCorrect = 0 where RecordID = @recordID ");
            commandCJRR.Parameters.Include(new cParameter("@recordID", DbType.Int64, 0, module.ModuleDataAccess.RecordKey));

            // Statements are held in the order they are included, so the status update comes
            // before the VH_CJRR update.
            commands.Include(commandStatus);
            commands.Include(commandCJRR);

            return commands;
        }

        /// <summary>
        /// CJRRH and CJRRK use separate codes even though both write to VH_Status.
        /// </summary>
        private static ICommands CommandsCJRRH(IModule module)
        {
            ICommands commands = new cCommands();
            ICommand command = new cCommand(eCommandType.TextStatement, " update VH_Status set IsCorrect = 5161 where RecordID = @recordID ");
            command.Parameters.Include(new cParameter("@recordID", DbType.Int64, 0, module.ModuleDataAccess.RecordKey));
            commands.Include(command);
            return commands;
        }

        private static ICommands CommandsCJRRK(IModule module)
        {
            ICommands commands = new cCommands();
            ICommand command = new cCommand(eCommandType.TextStatement, " update VH_Status set IsCorrect = 6161 where RecordID = @recordID ");
            command.Parameters.Include(new cParameter("@recordID", DbType.Int64, 0, module.ModuleDataAccess.RecordKey));
            commands.Include(command);
            return commands;
        }

        private static ICommands CommandsVALREFEN(IModule module)
        {
            ICommands commands = new cCommands();
            ICommand command = new cCommand(eCommandType.TextStatement, " update VH_Status set IsCorrect = 9981 where RecordID = @recordID ");
            command.Parameters.Include(new cParameter("@recordID", DbType.Int64, 0, module.ModuleDataAccess.RecordKey));
            commands.Include(command);
            return commands;
        }

        private static ICommands CommandsCCRS(IModule module)
        {
            ICommands commands = new cCommands();
            ICommand command = new cCommand(eCommandType.TextStatement, " update VH_Status set IsCorrect = 27091 where RecordID = @recordID ");
            command.Parameters.Include(new cParameter("@recordID", DbType.Int64, 0, module.ModuleDataAccess.RecordKey));
            commands.Include(command);
            return commands;
        }

        /// <summary>
        /// The IRRS and MHRS codes are six digits long, so IsCorrect must accept values of this
        /// size.
        /// </summary>
        private static ICommands CommandsIRRS(IModule module)
        {
            ICommands commands = new cCommands();
            ICommand command = new cCommand(eCommandType.TextStatement, " update VH_Status set IsCorrect = 335531 where RecordID = @recordID ");
            command.Parameters.Include(new cParameter("@recordID", DbType.Int64, 0, module.ModuleDataAccess.RecordKey));
            commands.Include(command);
            return commands;
        }

        private static ICommands CommandsMHRS(IModule module)
        {
            ICommands commands = new cCommands();
            ICommand command = new cCommand(eCommandType.TextStatement, " update VH_Status set IsCorrect = 312741 where RecordID = @recordID ");
            command.Parameters.Include(new cParameter("@recordID", DbType.Int64, 0, module.ModuleDataAccess.RecordKey));
            commands.Include(command);
            return commands;
        }

        private static ICommands CommandsZENVAFEN(IModule module)
        {
            ICommands commands = new cCommands();
            ICommand command = new cCommand(eCommandType.TextStatement, " update VH_Status set IsCorrect = 22391 where RecordID = @recordID ");
            command.Parameters.Include(new cParameter("@recordID", DbType.Int64, 0, module.ModuleDataAccess.RecordKey));
            commands.Include(command);
            return commands;
        }

        /// <summary>
        /// OCAN uses the same single-statement pattern. A record with no VH_Status row stays
        /// unchanged, because the update matches zero rows.
        /// </summary>
        private static ICommands CommandsOCAN(IModule module)
        {
            ICommands commands = new cCommands();
            ICommand command = new cCommand(eCommandType.TextStatement, " update VH_Status set IsCorrect = 321350 where RecordID = @recordID ");
            command.Parameters.Include(new cParameter("@recordID", DbType.Int64, 0, module.ModuleDataAccess.RecordKey));
            commands.Include(command);
            return commands;
        }
    }
}
