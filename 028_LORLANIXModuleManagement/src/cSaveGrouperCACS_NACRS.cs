/*
 * Builds the command batch that replaces the stored CACS grouper results of one record for the
 * module's fiscal year. A delete removes the existing rows for that record and year. Then one
 * insert is added per element of field FK38002, each copying the display values of fields FK38004
 * to FK38016 and FK38018 at the same occurrence into named parameters. The delete is included
 * before the inserts, and rows of other fiscal years are untouched.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using System;
using System.Data;
using System.Text;

namespace LORLANIX.ModuleManagement
{
    internal static class cSaveGrouperCACS_NACRS
    {
        public static ICommands Execute(IModule module)
        {
            var commands = new cCommands();

            commands.Include(DeleteSQL(module));

            var occurrence = 1;
            // The element count of FK38002 decides how many rows are inserted; its own values are
            // not written. Zero elements give a batch holding only the delete.
            var count = module.Fields["FK38002"].FieldElements.Count;

            // Occurrences run from 1 through count, so field elements are read starting at index
            // 1. With count 3, the inserts read elements 1, 2 and 3.
            while (occurrence <= count)
            {
                commands.Include(InsertSQL(module, occurrence++));
            }

            return commands;
        }

        /// <summary>
        /// Limits the delete to the record key and the module's fiscal year, the same pair the
        /// inserts write.
        /// </summary>
        private static ICommand DeleteSQL(IModule module)
        {
            var sql = new StringBuilder();
            sql.Append(" delete NACRS_GrouperCACS where RecordID = @recordID and GrouperYear = @grouperYear");

            var command = new cCommand(eCommandType.TextStatement, sql.ToString(), "");
            command.Parameters.Include(new cParameter("@recordID", DbType.Int64, 0, module.ModuleDataAccess.RecordKey));
            command.Parameters.Include(new cParameter("@grouperYear", DbType.Int64, 0, module.ModuleElement.RecordElement.FiscalYear));

            return command;
        }

        /// <summary>
        /// Every value comes from the Display form of the field element at the given occurrence, so
        /// each of the fourteen field reads needs an element at that index. Text parameters are
        /// sized 50, except the description at 255.
        /// </summary>
        private static ICommand InsertSQL(IModule module, int occurrence)
        {
            var sql = new StringBuilder();
            sql.Append(" insert into NACRS_GrouperCACS (");
            sql.Append("  RecordID ");
            sql.Append(" ,Occurrence ");
            sql.Append(" ,GrouperYear ");
            sql.Append(" ,InterventionCode ");
            sql.Append(" ,CACSCell ");
            sql.Append(" ,CACSDescription ");
            sql.Append(" ,MAC ");
            sql.Append(" ,ACW ");
            sql.Append(" ,ACW_HBAM ");
            sql.Append(" ,ACW_Base ");
            sql.Append(" ,AgeCategory ");
            sql.Append(" ,AnaestheticCategory ");
            sql.Append(" ,MITTotalCount ");
            sql.Append(" ,CACSInterventionStatus ");
            sql.Append(" ,CACSInterventionLocation ");
            sql.Append(" ,CACSInterventionExtent ");
            sql.Append(" ,BatchGroupDate ");
            sql.Append(") values ( ");
            sql.Append("  @recordID ");
            sql.Append(" ,@occurrence ");
            sql.Append(" ,@grouperYear ");
            sql.Append(" ,@interventionCode ");
            sql.Append(" ,@cacsCell ");
            sql.Append(" ,@cacsDescription ");
            sql.Append(" ,@mac ");
            sql.Append(" ,@acw ");
            sql.Append(" ,@acw_HBAM ");
            sql.Append(" ,@acw_Base ");
            sql.Append(" ,@ageCategory ");
            sql.Append(" ,@anaestheticCategory ");
            sql.Append(" ,@mitTotalCount ");
            sql.Append(" ,@cacsInterventionStatus ");
            sql.Append(" ,@cacsInterventionLocation ");
            sql.Append(" ,@cacsInterventionExtent ");
            sql.Append(" ,@batchGroupDate )");

            var command = new cCommand(eCommandType.TextStatement, sql.ToString(), "");
            command.Parameters.Include(new cParameter("@recordID", DbType.Int64, 0, module.ModuleDataAccess.RecordKey));
            // With three FK38002 elements, all three inserted rows carry Occurrence 1; they differ
            // only in the field values copied in.
            command.Parameters.Include(new cParameter("@occurrence", DbType.Int32, 0, 1)); // CACS doesn't support occurrence but its need for the view
            command.Parameters.Include(new cParameter("@grouperYear", DbType.Int32, 0, module.ModuleElement.RecordElement.FiscalYear));
            command.Parameters.Include(new cParameter("@interventionCode", DbType.String, 50, module.Fields["FK38004"].FieldElements[occurrence][eFieldValueKey.Display]));
            command.Parameters.Include(new cParameter("@cacsCell", DbType.String, 50, module.Fields["FK38005"].FieldElements[occurrence][eFieldValueKey.Display]));
            command.Parameters.Include(new cParameter("@cacsDescription", DbType.String, 255, module.Fields["FK38006"].FieldElements[occurrence][eFieldValueKey.Display]));
            command.Parameters.Include(new cParameter("@mac", DbType.String, 50, module.Fields["FK38007"].FieldElements[occurrence][eFieldValueKey.Display]));
            command.Parameters.Include(new cParameter("@acw", DbType.String, 50, module.Fields["FK38008"].FieldElements[occurrence][eFieldValueKey.Display]));
            command.Parameters.Include(new cParameter("@acw_HBAM", DbType.String, 50, module.Fields["FK38009"].FieldElements[occurrence][eFieldValueKey.Display]));
            command.Parameters.Include(new cParameter("@acw_Base", DbType.String, 50, module.Fields["FK38010"].FieldElements[occurrence][eFieldValueKey.Display]));
            command.Parameters.Include(new cParameter("@ageCategory", DbType.String, 50, module.Fields["FK38011"].FieldElements[occurrence][eFieldValueKey.Display]));
            command.Parameters.Include(new cParameter("@anaestheticCategory", DbType.String, 50, module.Fields["FK38012"].FieldElements[occurrence][eFieldValueKey.Display]));
            command.Parameters.Include(new cParameter("@mitTotalCount", DbType.String, 50, module.Fields["FK38013"].FieldElements[occurrence][eFieldValueKey.Display]));
            command.Parameters.Include(new cParameter("@cacsInterventionStatus", DbType.String, 50, module.Fields["FK38014"].FieldElements[occurrence][eFieldValueKey.Display]));
            command.Parameters.Include(new cParameter("@cacsInterventionLocation", DbType.String, 50, module.Fields["FK38015"].FieldElements[occurrence][eFieldValueKey.Display]));
            command.Parameters.Include(new cParameter("@cacsInterventionExtent", DbType.String, 50, module.Fields["FK38016"].FieldElements[occurrence][eFieldValueKey.Display]));
            command.Parameters.Include(new cParameter("@batchGroupDate", DbType.DateTime, 50, module.Fields["FK38018"].FieldElements[occurrence][eFieldValueKey.Display]));

            return command;
        }
    }
}
