/*
 * Builds the database commands that record a row in VH_CJRR_Deleted for a NACRS record when the
 * FK32916 value is "1". The commands are a delete of any matching row followed by an insert of a
 * new one. Every value is read from occurrence 1 of its field, plus the module's record key.
 */
using System;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{   
    public static class cCJRRDeletionIntervNACRS
    {
        public static ICommands Execute(IModule module)
        {
            ICommands commands = new cCommands();
            // A null module or any FK32916 value other than exactly "1" returns an empty command
            // collection rather than null, so callers can run the result as is.
            if (module == null || module.Fields["FK32916"].FieldElements[1][eFieldValueKey.System] != "1") { return commands; }
            // The delete is included before the insert. When the commands run in that order,
            // repeating the call leaves one row for the same record, intervention, status and
            // location instead of adding copies.
            commands.Include(DeleteCommand(module)); commands.Include(InsertCommand(module));
            return commands;
        }
        private static ICommand DeleteCommand(IModule module)
        {
            cCommand command = new cCommand(eCommandType.TextStatement,
                                            " delete VH_CJRR_Deleted where RecordID = @rKey and [CJRRIntervention] = @interv and [Status] = @stat and [Location] = @loc ");
            // The delete matches on the same record key, intervention, status and location that
            // the insert writes, so it removes exactly the row the insert is about to create.
            command.Parameters.Include(new cParameter("@rKey", System.Data.DbType.Int64, 0, module.ModuleDataAccess.RecordKey));
            command.Parameters.Include(new cParameter("@interv", System.Data.DbType.String, 50, module.Fields["FK32913"].FieldElements[1][eFieldValueKey.System]));
            command.Parameters.Include(new cParameter("@stat", System.Data.DbType.String, 50, module.Fields["FK32914"].FieldElements[1][eFieldValueKey.System]));
            command.Parameters.Include(new cParameter("@loc", System.Data.DbType.String, 2, module.Fields["FK32915"].FieldElements[1][eFieldValueKey.System]));
            return command;
        }
        private static ICommand InsertCommand(IModule module)
        {
            StringBuilder strignBuilder = new StringBuilder();
            strignBuilder.Append(" insert into VH_CJRR_Deleted ([RecordID],[Occurrence],[InstitutionNumber],[VisitDate],[AbstractNumber],[BatchPeriod],[CJRRIntervention],[Status],[Location]) ");
            // Occurrence is written as the literal 1, matching the single field occurrence that
            // every value is read from.
            strignBuilder.Append(" values (@rKey, 1, @inst, @vDate, @aNum, @bPer, @interv, @stat, @loc) ");
            cCommand command = new cCommand(eCommandType.TextStatement, strignBuilder.ToString());
            command.Parameters.Include(new cParameter("@rKey", System.Data.DbType.Int64, 0, module.ModuleDataAccess.RecordKey));
            command.Parameters.Include(new cParameter("@inst", System.Data.DbType.Int32, 0, module.Fields["FK30403"].FieldElements[1][eFieldValueKey.System]));
            command.Parameters.Include(new cParameter("@vDate", System.Data.DbType.String, 50, module.Fields["FK30210"].FieldElements[1][eFieldValueKey.System]));
            command.Parameters.Include(new cParameter("@aNum", System.Data.DbType.Int32, 0, module.Fields["FK30020"].FieldElements[1][eFieldValueKey.System]));
            command.Parameters.Include(new cParameter("@bPer", System.Data.DbType.Int32, 0, module.Fields["FK30017"].FieldElements[1][eFieldValueKey.System]));
            command.Parameters.Include(new cParameter("@interv", System.Data.DbType.String, 50, module.Fields["FK32913"].FieldElements[1][eFieldValueKey.System]));
            command.Parameters.Include(new cParameter("@stat", System.Data.DbType.String, 50, module.Fields["FK32914"].FieldElements[1][eFieldValueKey.System]));
            // Location is given a size of 2, while intervention and status get 50, both here and
            // in the delete.
            command.Parameters.Include(new cParameter("@loc", System.Data.DbType.String, 2, module.Fields["FK32915"].FieldElements[1][eFieldValueKey.System]));
            return command;
        }
    }
}
