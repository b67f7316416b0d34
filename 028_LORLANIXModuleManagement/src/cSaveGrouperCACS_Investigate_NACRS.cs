/*
 * Builds the database commands that replace the CACS grouper investigative rows stored for one
 * NACRS record; nothing is executed here. Execute returns an ICommands list whose first entry
 * deletes the NACRS_GrouperCACS_Investigative rows for the module's record key and fiscal year.
 * Insert commands follow, one for each element of field FK38002. Each insert carries the CACS
 * partition and ten category/count pairs read from fields FK38054 to FK38074, so the delete's keys
 * and the inserts' keys come from the same two module properties.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using System.Text;

namespace LORLANIX.ModuleManagement
{
    /// <summary>
    /// Stateless: each call builds fresh command objects from the module passed in.
    /// </summary>
    internal static class cSaveGrouperCACS_Investigate_NACRS
    {
        /// <summary>
        /// The result depends only on the module's current field values, record key and fiscal
        /// year, so these must be final before Execute is called.
        /// </summary>
        public static ICommands Execute(IModule module)
        {
            ICommands commands = new cCommands();
            // The delete is included first. When the list runs in order, rows already stored for
            // this record and grouper year are removed before the inserts add new ones.
            commands.Include(DeleteSQL(module));
            // Elements are counted from 1 up to Count inclusive. With zero FK38002 elements the
            // loop does not run and the list holds only the delete.
            for (int i = 1; i <= module.Fields["FK38002"].FieldElements.Count; i++)
            {
                commands.Include(InsertSQL(module, i));
            }

            return commands;
        }

        /// <summary>
        /// Scopes the delete to one record key and one fiscal year, leaving rows for other grouper
        /// years in place.
        /// </summary>
        private static ICommand DeleteSQL(IModule module)
        {
            StringBuilder sQL = new StringBuilder();
            sQL.Append(" delete ");
            sQL.Append(" NACRS_GrouperCACS_Investigative where RecordID = @recordID and GrouperYear = @grouperYear");

            ICommand command = new cCommand(eCommandType.TextStatement, sQL.ToString(), "");
            // Both values travel as parameters rather than being concatenated into the SQL text.
            command.Parameters.Include(new cParameter("@recordID", System.Data.DbType.Int64, 0, module.ModuleDataAccess.RecordKey));
            command.Parameters.Include(new cParameter("@grouperYear", System.Data.DbType.Int64, 0, module.ModuleElement.RecordElement.FiscalYear));

            return command;
        }

        /// <summary>
        /// Builds one parameterised insert of 24 columns: record ID, occurrence, grouper year,
        /// partition, and ten category/count pairs.
        /// </summary>
        private static ICommand InsertSQL(IModule module, int occurrence)
        {
            StringBuilder sQL = new StringBuilder();
            // The column list and the values list must stay in the same order and length. Adding a
            // column means adding a matching placeholder below and a parameter further down.
            sQL.Append(" insert into NACRS_GrouperCACS_Investigative (");
            sQL.Append("  RecordID ");
            sQL.Append(" ,Occurrence ");
            sQL.Append(" ,GrouperYear ");
            sQL.Append(" ,CACSPartition ");
            sQL.Append(" ,MIT_Category_01 ");
            sQL.Append(" ,MIT_Category_Count_01 ");
            sQL.Append(" ,MIT_Category_02 ");
            sQL.Append(" ,MIT_Category_Count_02 ");
            sQL.Append(" ,MIT_Category_03 ");
            sQL.Append(" ,MIT_Category_Count_03 ");
            sQL.Append(" ,MIT_Category_04 ");
            sQL.Append(" ,MIT_Category_Count_04 ");
            sQL.Append(" ,MIT_Category_05 ");
            sQL.Append(" ,MIT_Category_Count_05 ");
            sQL.Append(" ,MIT_Category_06 ");
            sQL.Append(" ,MIT_Category_Count_06 ");
            sQL.Append(" ,MIT_Category_07 ");
            sQL.Append(" ,MIT_Category_Count_07 ");
            sQL.Append(" ,MIT_Category_08 ");
            sQL.Append(" ,MIT_Category_Count_08 ");
            sQL.Append(" ,MIT_Category_09 ");
            sQL.Append(" ,MIT_Category_Count_09 ");
            sQL.Append(" ,MIT_Category_10 ");
            sQL.Append(" ,MIT_Category_Count_10 ");
            sQL.Append(") values ( ");
            sQL.Append("  @recordID ");
            sQL.Append(" ,@occurrence ");
            sQL.Append(" ,@grouperYear ");
            sQL.Append(" ,@cacsPartition ");
            sQL.Append(" ,@mit_Category_01 ");
            sQL.Append(" ,@mit_Category_Count_01 ");
            sQL.Append(" ,@mit_Category_02 ");
            sQL.Append(" ,@mit_Category_Count_02 ");
            sQL.Append(" ,@mit_Category_03 ");
            sQL.Append(" ,@mit_Category_Count_03 ");
            sQL.Append(" ,@mit_Category_04 ");
            sQL.Append(" ,@mit_Category_Count_04 ");
            sQL.Append(" ,@mit_Category_05 ");
            sQL.Append(" ,@mit_Category_Count_05 ");
            sQL.Append(" ,@mit_Category_06 ");
            sQL.Append(" ,@mit_Category_Count_06 ");
            sQL.Append(" ,@mit_Category_07 ");
            sQL.Append(" ,@mit_Category_Count_07 ");
            sQL.Append(" ,@mit_Category_08 ");
            sQL.Append(" ,@mit_Category_Count_08 ");
            sQL.Append(" ,@mit_Category_09 ");
            sQL.Append(" ,@mit_Category_Count_09 ");
            sQL.Append(" ,@mit_Category_10 ");
            sQL.Append(" ,@mit_Category_Count_10 )");

            ICommand command = new cCommand(eCommandType.TextStatement, sQL.ToString(), "");
            command.Parameters.Include(new cParameter("@recordID", System.Data.DbType.Int64, 0, module.ModuleDataAccess.RecordKey));
            command.Parameters.Include(new cParameter("@occurrence", System.Data.DbType.Int32, 0, 1));
            // Uses the same FiscalYear source as the delete's @grouperYear, so the inserted rows
            // fall inside the set the delete clears.
            command.Parameters.Include(new cParameter("@grouperYear", System.Data.DbType.Int32, 0, module.ModuleElement.RecordElement.FiscalYear));
            // Every string value is read from element 1 of its field and declared with size 50.
            command.Parameters.Include(new cParameter("@cacsPartition", System.Data.DbType.String, 50, module.Fields["FK38054"].FieldElements[1][eFieldValueKey.System]));   //  CACS partition
            // Field keys alternate category then count: pair n reads FK(38053 + 2n) and FK(38054 +
            // 2n). For n = 3 that is FK38059 and FK38060, matching the lines below.
            command.Parameters.Include(new cParameter("@mit_Category_01", System.Data.DbType.String, 50, module.Fields["FK38055"].FieldElements[1][eFieldValueKey.System]));
            command.Parameters.Include(new cParameter("@mit_Category_Count_01", System.Data.DbType.String, 50, module.Fields["FK38056"].FieldElements[1][eFieldValueKey.System]));
            command.Parameters.Include(new cParameter("@mit_Category_02", System.Data.DbType.String, 50, module.Fields["FK38057"].FieldElements[1][eFieldValueKey.System]));
            command.Parameters.Include(new cParameter("@mit_Category_Count_02", System.Data.DbType.String, 50, module.Fields["FK38058"].FieldElements[1][eFieldValueKey.System]));
            command.Parameters.Include(new cParameter("@mit_Category_03", System.Data.DbType.String, 50, module.Fields["FK38059"].FieldElements[1][eFieldValueKey.System]));
            command.Parameters.Include(new cParameter("@mit_Category_Count_03", System.Data.DbType.String, 50, module.Fields["FK38060"].FieldElements[1][eFieldValueKey.System]));
            command.Parameters.Include(new cParameter("@mit_Category_04", System.Data.DbType.String, 50, module.Fields["FK38061"].FieldElements[1][eFieldValueKey.System]));
            command.Parameters.Include(new cParameter("@mit_Category_Count_04", System.Data.DbType.String, 50, module.Fields["FK38062"].FieldElements[1][eFieldValueKey.System]));
            command.Parameters.Include(new cParameter("@mit_Category_05", System.Data.DbType.String, 50, module.Fields["FK38063"].FieldElements[1][eFieldValueKey.System]));
            command.Parameters.Include(new cParameter("@mit_Category_Count_05", System.Data.DbType.String, 50, module.Fields["FK38064"].FieldElements[1][eFieldValueKey.System]));
            command.Parameters.Include(new cParameter("@mit_Category_06", System.Data.DbType.String, 50, module.Fields["FK38065"].FieldElements[1][eFieldValueKey.System]));
            command.Parameters.Include(new cParameter("@mit_Category_Count_06", System.Data.DbType.String, 50, module.Fields["FK38066"].FieldElements[1][eFieldValueKey.System]));
            command.Parameters.Include(new cParameter("@mit_Category_07", System.Data.DbType.String, 50, module.Fields["FK38067"].FieldElements[1][eFieldValueKey.System]));
            command.Parameters.Include(new cParameter("@mit_Category_Count_07", System.Data.DbType.String, 50, module.Fields["FK38068"].FieldElements[1][eFieldValueKey.System]));
            command.Parameters.Include(new cParameter("@mit_Category_08", System.Data.DbType.String, 50, module.Fields["FK38069"].FieldElements[1][eFieldValueKey.System]));
            command.Parameters.Include(new cParameter("@mit_Category_Count_08", System.Data.DbType.String, 50, module.Fields["FK38070"].FieldElements[1][eFieldValueKey.System]));
            command.Parameters.Include(new cParameter("@mit_Category_09", System.Data.DbType.String, 50, module.Fields["FK38071"].FieldElements[1][eFieldValueKey.System]));
            command.Parameters.Include(new cParameter("@mit_Category_Count_09", System.Data.DbType.String, 50, module.Fields["FK38072"].FieldElements[1][eFieldValueKey.System]));
            command.Parameters.Include(new cParameter("@mit_Category_10", System.Data.DbType.String, 50, module.Fields["FK38073"].FieldElements[1][eFieldValueKey.System]));
            command.Parameters.Include(new cParameter("@mit_Category_Count_10", System.Data.DbType.String, 50, module.Fields["FK38074"].FieldElements[1][eFieldValueKey.System]));

            // The caller adds this command to the list after the delete.
            return command;
        }
    }
}
