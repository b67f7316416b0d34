/*
 * Replaces the IRRS_CAPS row for one record with values read from the module's fields. Execute
 * puts two parameterized text commands into a cCommands batch: a delete keyed on the module's
 * record key, then an insert of that key plus twenty-two integer columns. Nothing runs here. The
 * caller gets the batch and decides when to execute it. Both commands read the same RecordKey, so
 * they address the same row, provided the key does not change between building and running them.
 */
using System;
using System.Text;

using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.ModuleManagement;
using LORLANIX.Common;

using System.Data;

namespace LORLANIX.ModuleManagement
{
    /// <summary>
    /// Holds no state: every call reads the module again and builds new command objects, so one
    /// save never affects the next.
    /// </summary>
    internal static class cSaveGrouperIRRS_CAPs
    {
        public static ICommands Execute(IModule module)
        {
            cCommands anICommands = new cCommands();
            // The delete is included before the insert. If the batch runs commands in the order
            // they were included, a repeated save leaves one row for the record instead of adding
            // another. Swapping these two lines would remove the row that was just inserted.
            anICommands.Include(DeleteSQL(module));
            anICommands.Include(InsertSQL(module));
            return anICommands;
        }

        /// <summary>
        /// A delete that matches no rows is not an error in SQL, so a first save for a record works
        /// the same way as a later one.
        /// </summary>
        private static ICommand DeleteSQL(IModule module)
        {
            cCommand anICommand =new cCommand(eCommandType.TextStatement, @"delete IRRS_CAPS where RecordID = @recordID");
            // The key is bound as Int64 with size 0. The insert binds the same RecordKey again
            // under the same parameter name.
            anICommand.Parameters.Include(new cParameter("@recordID", DbType.Int64, 0, module.ModuleDataAccess.RecordKey));
            return anICommand;
        }

        /// <summary>
        /// Builds the insert text column by column, then binds one parameter per placeholder. SQL
        /// pairs the column list with the values list by position, while parameters are matched to
        /// placeholders by name. Adding a column therefore means adding it to the column list, the
        /// values list and the parameter list.
        /// </summary>
        private static ICommand InsertSQL(IModule module)
        {
            // Every fragment begins and ends with a space, so the appended pieces never run
            // together. For example, "[Delirium]" is followed by " ,[Communication] ".
            StringBuilder anInsertSQL = new StringBuilder();
            anInsertSQL.Append(" insert into IRRS_CAPS ( ");
            anInsertSQL.Append(" [RecordID] ");
            anInsertSQL.Append(" ,[PhysicalActivities] ");
            anInsertSQL.Append(" ,[ActivitiesDailyLiving] ");
            anInsertSQL.Append(" ,[PhysicalRestraints] ");
            anInsertSQL.Append(" ,[CognitiveLoss] ");
            anInsertSQL.Append(" ,[Delirium] ");
            anInsertSQL.Append(" ,[Communication] ");
            anInsertSQL.Append(" ,[Mood] ");
            anInsertSQL.Append(" ,[Behaviour] ");
            anInsertSQL.Append(" ,[Activities] ");
            anInsertSQL.Append(" ,[SocialRelationship] ");
            anInsertSQL.Append(" ,[Falls] ");
            anInsertSQL.Append(" ,[Pain] ");
            anInsertSQL.Append(" ,[PressureUlcer] ");
            anInsertSQL.Append(" ,[CardioRespiratory] ");
            anInsertSQL.Append(" ,[Undernutrition] ");
            anInsertSQL.Append(" ,[Dehydration] ");
            anInsertSQL.Append(" ,[FeedingTube] ");
            anInsertSQL.Append(" ,[Prevention] ");
            anInsertSQL.Append(" ,[AppropriateMedications] ");
            anInsertSQL.Append(" ,[TobaccoAlcoholUse] ");
            anInsertSQL.Append(" ,[UrinaryIncontinence] ");
            // This fragment closes the column list and opens the values list. The statement names
            // twenty-three columns: RecordID plus twenty-two data columns.
            anInsertSQL.Append(" ,[BowelConditions]) values ( ");
            anInsertSQL.Append(" @recordID ");
            anInsertSQL.Append(" ,@PhysicalActivities ");
            anInsertSQL.Append(" ,@ActivitiesDailyLiving ");
            anInsertSQL.Append(" ,@PhysicalRestraints ");
            anInsertSQL.Append(" ,@CognitiveLoss ");
            anInsertSQL.Append(" ,@Delirium ");
            anInsertSQL.Append(" ,@Communication ");
            anInsertSQL.Append(" ,@Mood ");
            anInsertSQL.Append(" ,@Behaviour ");
            anInsertSQL.Append(" ,@Activities ");
            anInsertSQL.Append(" ,@SocialRelationship ");
            anInsertSQL.Append(" ,@Falls ");
            anInsertSQL.Append(" ,@Pain ");
            anInsertSQL.Append(" ,@PressureUlcer ");
            anInsertSQL.Append(" ,@CardioRespiratory ");
            anInsertSQL.Append(" ,@Undernutrition ");
            anInsertSQL.Append(" ,@Dehydration ");
            anInsertSQL.Append(" ,@FeedingTube ");
            anInsertSQL.Append(" ,@Prevention ");
            anInsertSQL.Append(" ,@AppropriateMedications ");
            anInsertSQL.Append(" ,@TobaccoAlcoholUse ");
            anInsertSQL.Append(" ,@UrinaryIncontinence ");
            anInsertSQL.Append(" ,@BowelConditions) ");
            cCommand anICommand = new cCommand(eCommandType.TextStatement, anInsertSQL.ToString());
            // The same RecordKey as the delete, so the new row takes the place of exactly the rows
            // the delete removed.
            anICommand.Parameters.Include(new cParameter("@recordID", DbType.Int64, 0, module.ModuleDataAccess.RecordKey));
            // Each value is the System entry of element 1 of the field found by its key. The value
            // is passed as it is, with no conversion in this method, and declared as Int32 with
            // size 0. The same pattern repeats for all twenty-two data columns.
            anICommand.Parameters.Include(new cParameter("@PhysicalActivities", DbType.Int32, 0, module.Fields["FK703702"].FieldElements[1][eFieldValueKey.System]));
            anICommand.Parameters.Include(new cParameter("@ActivitiesDailyLiving", DbType.Int32, 0, module.Fields["FK703706"].FieldElements[1][eFieldValueKey.System]));
            anICommand.Parameters.Include(new cParameter("@PhysicalRestraints", DbType.Int32, 0, module.Fields["FK703712"].FieldElements[1][eFieldValueKey.System]));
            anICommand.Parameters.Include(new cParameter("@CognitiveLoss", DbType.Int32, 0, module.Fields["FK703722"].FieldElements[1][eFieldValueKey.System]));
            anICommand.Parameters.Include(new cParameter("@Delirium", DbType.Int32, 0, module.Fields["FK703724"].FieldElements[1][eFieldValueKey.System]));
            anICommand.Parameters.Include(new cParameter("@Communication", DbType.Int32, 0, module.Fields["FK703726"].FieldElements[1][eFieldValueKey.System]));
            anICommand.Parameters.Include(new cParameter("@Mood", DbType.Int32, 0, module.Fields["FK703728"].FieldElements[1][eFieldValueKey.System]));
            anICommand.Parameters.Include(new cParameter("@Behaviour", DbType.Int32, 0, module.Fields["FK703730"].FieldElements[1][eFieldValueKey.System]));
            anICommand.Parameters.Include(new cParameter("@Activities", DbType.Int32, 0, module.Fields["FK703742"].FieldElements[1][eFieldValueKey.System]));
            anICommand.Parameters.Include(new cParameter("@SocialRelationship", DbType.Int32, 0, module.Fields["FK703746"].FieldElements[1][eFieldValueKey.System]));
            anICommand.Parameters.Include(new cParameter("@Falls", DbType.Int32, 0, module.Fields["FK703762"].FieldElements[1][eFieldValueKey.System]));
            anICommand.Parameters.Include(new cParameter("@Pain", DbType.Int32, 0, module.Fields["FK703764"].FieldElements[1][eFieldValueKey.System]));
            anICommand.Parameters.Include(new cParameter("@PressureUlcer", DbType.Int32, 0, module.Fields["FK703766"].FieldElements[1][eFieldValueKey.System]));
            anICommand.Parameters.Include(new cParameter("@CardioRespiratory", DbType.Int32, 0, module.Fields["FK703768"].FieldElements[1][eFieldValueKey.System]));
            anICommand.Parameters.Include(new cParameter("@Undernutrition", DbType.Int32, 0, module.Fields["FK703770"].FieldElements[1][eFieldValueKey.System]));
            anICommand.Parameters.Include(new cParameter("@Dehydration", DbType.Int32, 0, module.Fields["FK703772"].FieldElements[1][eFieldValueKey.System]));
            anICommand.Parameters.Include(new cParameter("@FeedingTube", DbType.Int32, 0, module.Fields["FK703774"].FieldElements[1][eFieldValueKey.System]));
            anICommand.Parameters.Include(new cParameter("@Prevention", DbType.Int32, 0, module.Fields["FK703776"].FieldElements[1][eFieldValueKey.System]));
            anICommand.Parameters.Include(new cParameter("@AppropriateMedications", DbType.Int32, 0, module.Fields["FK703778"].FieldElements[1][eFieldValueKey.System]));
            anICommand.Parameters.Include(new cParameter("@TobaccoAlcoholUse", DbType.Int32, 0, module.Fields["FK703780"].FieldElements[1][eFieldValueKey.System]));
            anICommand.Parameters.Include(new cParameter("@UrinaryIncontinence", DbType.Int32, 0, module.Fields["FK703782"].FieldElements[1][eFieldValueKey.System]));
            // The last of twenty-two field parameters. Each placeholder in the text needs a
            // parameter of the same name here, or the statement cannot run.
            anICommand.Parameters.Include(new cParameter("@BowelConditions", DbType.Int32, 0, module.Fields["FK703784"].FieldElements[1][eFieldValueKey.System]));
            return anICommand;
        }
    }
}
