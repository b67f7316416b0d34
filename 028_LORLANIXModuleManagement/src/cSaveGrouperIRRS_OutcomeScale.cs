/*
 * Replaces the IRRS_OutcomeScale row for one record with thirteen integer values from the module.
 * Execute returns a batch with a delete by record key followed by an insert, and the caller runs
 * it. The delete comes first so that a repeated save replaces the row rather than adding a second
 * one, provided commands run in the order they were included.
 */
using System;
using System.Text;

using System.Data;

using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.ModuleManagement;

namespace LORLANIX.ModuleManagement
{
    /// <summary>
    /// Holds no state; each call builds new commands from the module passed in.
    /// </summary>
    internal static class cSaveGrouperIRRS_OutcomeScale
    {
        public static ICommands Execute(IModule module)
        {
            cCommands anICommands = new cCommands();
            anICommands.Include(DeleteSQL(module));
            anICommands.Include(InsertSQL(module));
            return anICommands;
        }

        /// <summary>
        /// Removes any rows already stored for the record key. When there are none, nothing is
        /// deleted and no error is raised.
        /// </summary>
        private static ICommand DeleteSQL(IModule module)
        {
            cCommand anICommand = new cCommand(eCommandType.TextStatement, @" delete IRRS_OutcomeScale where RecordID = @recordID ");
            anICommand.Parameters.Include(new cParameter("@recordID", DbType.Int64, 0, module.ModuleDataAccess.RecordKey));
            return anICommand;
        }

        /// <summary>
        /// Column list, values list and parameters follow the same order. SQL pairs columns with
        /// values by position, and parameters are matched to placeholders by name.
        /// </summary>
        private static ICommand InsertSQL(IModule module)
        {
            StringBuilder anInsertSQL = new StringBuilder();
            anInsertSQL.Append(" insert into IRRS_OutcomeScale (");
            anInsertSQL.Append(" [RecordID] ");
            anInsertSQL.Append(" ,[ADL_Long] ");
            anInsertSQL.Append(" ,[ADL_Short] ");
            anInsertSQL.Append(" ,[ADL_Self] ");
            anInsertSQL.Append(" ,[ABS] ");
            anInsertSQL.Append(" ,[CHESS] ");
            anInsertSQL.Append(" ,[CPS] ");
            anInsertSQL.Append(" ,[COMM] ");
            anInsertSQL.Append(" ,[DbSI] ");
            anInsertSQL.Append(" ,[DRS] ");
            anInsertSQL.Append(" ,[FRS] ");
            anInsertSQL.Append(" ,[Pain] ");
            anInsertSQL.Append(" ,[PURS] ");
            // Closes the column list and opens the values list in one fragment: fourteen columns,
            // RecordID plus thirteen scores.
            anInsertSQL.Append(" ,[RISE]) values ( ");
            anInsertSQL.Append(" @recordID ");
            anInsertSQL.Append(" ,@ADL_Long ");
            anInsertSQL.Append(" ,@ADL_Short ");
            anInsertSQL.Append(" ,@ADL_Self ");
            anInsertSQL.Append(" ,@ABS ");
            anInsertSQL.Append(" ,@CHESS ");
            anInsertSQL.Append(" ,@CPS ");
            anInsertSQL.Append(" ,@COMM ");
            anInsertSQL.Append(" ,@DbSI ");
            anInsertSQL.Append(" ,@DRS ");
            anInsertSQL.Append(" ,@FRS ");
            anInsertSQL.Append(" ,@Pain ");
            anInsertSQL.Append(" ,@PURS ");
            anInsertSQL.Append(" ,@RISE) ");
            // All parameters use size 0. The key is bound as Int64, and every score is bound as
            // Int32 from the System entry of element 1 of its field.
            cCommand anICommand = new cCommand(eCommandType.TextStatement, anInsertSQL.ToString());
            anICommand.Parameters.Include(new cParameter("@recordID", DbType.Int64, 0,module.ModuleDataAccess.RecordKey));
            // The field keys here run one after another, from FK703652 to FK703664, in the same
            // order as the columns.
            anICommand.Parameters.Include(new cParameter("@ADL_Long", DbType.Int32, 0,module.Fields["FK703652"].FieldElements[1][eFieldValueKey.System]));
            anICommand.Parameters.Include(new cParameter("@ADL_Short", DbType.Int32, 0,module.Fields["FK703653"].FieldElements[1][eFieldValueKey.System]));
            anICommand.Parameters.Include(new cParameter("@ADL_Self", DbType.Int32, 0,module.Fields["FK703654"].FieldElements[1][eFieldValueKey.System]));
            anICommand.Parameters.Include(new cParameter("@ABS", DbType.Int32, 0,module.Fields["FK703655"].FieldElements[1][eFieldValueKey.System]));
            anICommand.Parameters.Include(new cParameter("@CHESS", DbType.Int32, 0,module.Fields["FK703656"].FieldElements[1][eFieldValueKey.System]));
            anICommand.Parameters.Include(new cParameter("@CPS", DbType.Int32, 0,module.Fields["FK703657"].FieldElements[1][eFieldValueKey.System]));
            anICommand.Parameters.Include(new cParameter("@COMM", DbType.Int32, 0,module.Fields["FK703658"].FieldElements[1][eFieldValueKey.System]));
            anICommand.Parameters.Include(new cParameter("@DbSI", DbType.Int32, 0,module.Fields["FK703659"].FieldElements[1][eFieldValueKey.System]));
            anICommand.Parameters.Include(new cParameter("@DRS", DbType.Int32, 0,module.Fields["FK703660"].FieldElements[1][eFieldValueKey.System]));
            anICommand.Parameters.Include(new cParameter("@FRS", DbType.Int32, 0,module.Fields["FK703661"].FieldElements[1][eFieldValueKey.System]));
            anICommand.Parameters.Include(new cParameter("@Pain", DbType.Int32, 0,module.Fields["FK703662"].FieldElements[1][eFieldValueKey.System]));
            anICommand.Parameters.Include(new cParameter("@PURS", DbType.Int32, 0,module.Fields["FK703663"].FieldElements[1][eFieldValueKey.System]));
            // The last parameter. It matches the @RISE placeholder that closes the values list.
            anICommand.Parameters.Include(new cParameter("@RISE", DbType.Int32, 0,module.Fields["FK703664"].FieldElements[1][eFieldValueKey.System]));
            return anICommand;
        }
    }
}
