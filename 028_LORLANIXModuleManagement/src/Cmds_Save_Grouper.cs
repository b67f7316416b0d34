/*
 * Builds, for one module record, the database commands that replace its rows in three grouper
 * result tables: CCRS_CAPS, CCRS_OutcomeScale and CCRS_RAPS. Each of the three static classes
 * exposes one Execute method that returns a command collection holding a delete followed by an
 * insert, both keyed on the module's ModuleDataAccess.RecordKey. The insert values come from
 * module.Fields, looked up by field key, reading element 1 of each field and the System-keyed
 * value within it. Nothing here touches the database; the caller runs the returned ICommands, and
 * running them in the order given leaves one freshly written row for the key in that table.
 */
using System;
using System.Text;
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.ModuleManagement
{
    #region Grouper CAPs

    /// <summary>
    /// Assembles the save for the CAP results table; the class keeps no state, so every call builds
    /// fresh command objects from the module passed in.
    /// </summary>
    internal static class cSaveGrouperCAPs
    {
        #region execute methods

        /// <summary>
        /// Returns the delete first and the insert second. Run in that order, a save for record key
        /// 42 first clears any CCRS_CAPS rows with RecordID 42 and then writes one new row with
        /// RecordID 42; swapping the two would remove the row just inserted.
        /// </summary>
        public static ICommands Execute(IModule module)
        {
            var commands = new cCommands();

            // The delete must be included before the insert, since the collection is built in call
            // order.
            commands.Include(DeleteSQL(module));
            commands.Include(InsertSQL(module));

            return commands;
        }

        #endregion execute methods

        #region commands

        private static ICommand DeleteSQL(IModule module)
        {
            var sql = new StringBuilder();

            // Deletes by RecordID alone, so every existing row for this record goes whatever its
            // CAP values, which makes a repeated save for the same key replace rather than add a
            // second row.
            sql.Append(" delete CCRS_CAPS where RecordID = @recordID");

            var command = new cCommand(eCommandType.TextStatement, sql.ToString());

            // The key is bound as Int64 here and again as Int64 for @rID in the insert, so the
            // delete matches on exactly the value the insert then stores.
            command.Parameters
                .Include(new cParameter(
                    "@recordID",
                    DbType.Int64,
                    0,
                    module.ModuleDataAccess.RecordKey));

            return command;
        }

        /// <summary>
        /// Builds a single-row insert whose column list and values list keep the same order:
        /// RecordID first, then the 19 CAP columns. Adding a CAP column means adding it to both
        /// lists and adding a parameter of the matching name below.
        /// </summary>
        private static ICommand InsertSQL(IModule module)
        {
            var sql = new StringBuilder();

            sql.Append(" insert into CCRS_CAPS (");
            sql.Append(" RecordID,CAP_ActivitiesDailyLiving, CAP_PhysicalRestraints, CAP_CognitiveLoss, CAP_Delirium, CAP_Communication, CAP_Mood, CAP_Behaviour, ");
            sql.Append(" CAP_Activities, CAP_SocialRelationship, CAP_Falls, CAP_Pain, CAP_PressureUlcers, CAP_CardioRespiratoryConditions, CAP_UnderNutrition, ");
            sql.Append(" CAP_Dehydration, CAP_FeedingTube, CAP_AppropriateMedications, CAP_UrinaryIncontinence, CAP_BowelConditions) ");
            // The RecordID column takes @rID, the module's record key, not a value read from a
            // field.
            sql.Append("  values (@rID,@CAP_ActivitiesDailyLiving, @CAP_PhysicalRestraints, @CAP_CognitiveLoss, @CAP_Delirium, @CAP_Communication, @CAP_Mood, @CAP_Behaviour, ");
            sql.Append("  @CAP_Activities, @CAP_SocialRelationship, @CAP_Falls, @CAP_Pain, @CAP_PressureUlcers, @CAP_CardioRespiratoryConditions, @CAP_UnderNutrition, ");
            sql.Append("  @CAP_Dehydration, @CAP_FeedingTube, @CAP_AppropriateMedications, @CAP_UrinaryIncontinence, @CAP_BowelConditions) ");

            // The statement is sent as plain text with named placeholders; the values travel
            // separately as parameters rather than being spliced into the SQL.
            var command = new cCommand(eCommandType.TextStatement, sql.ToString());

            command.Parameters.Include(new cParameter("@rID", DbType.Int64, 0, module.ModuleDataAccess.RecordKey));
            command.Parameters.Include(new cParameter("@RecordID", DbType.Int32, 0, module.Fields["FK200001"].FieldElements[1][eFieldValueKey.System]));
            // Each CAP value reads element 1 of its field and the System-keyed value within it,
            // sent as Int32; the field keys run from FK202602 to FK202638 in steps of two, one per
            // column in the order of the column list.
            command.Parameters.Include(new cParameter("@CAP_ActivitiesDailyLiving", DbType.Int32, 0, module.Fields["FK202602"].FieldElements[1][eFieldValueKey.System]));
            command.Parameters.Include(new cParameter("@CAP_PhysicalRestraints", DbType.Int32, 0, module.Fields["FK202604"].FieldElements[1][eFieldValueKey.System]));
            command.Parameters.Include(new cParameter("@CAP_CognitiveLoss", DbType.Int32, 0, module.Fields["FK202606"].FieldElements[1][eFieldValueKey.System]));
            command.Parameters.Include(new cParameter("@CAP_Delirium", DbType.Int32, 0, module.Fields["FK202608"].FieldElements[1][eFieldValueKey.System]));
            command.Parameters.Include(new cParameter("@CAP_Communication", DbType.Int32, 0, module.Fields["FK202610"].FieldElements[1][eFieldValueKey.System]));
            command.Parameters.Include(new cParameter("@CAP_Mood", DbType.Int32, 0, module.Fields["FK202612"].FieldElements[1][eFieldValueKey.System]));
            command.Parameters.Include(new cParameter("@CAP_Behaviour", DbType.Int32, 0, module.Fields["FK202614"].FieldElements[1][eFieldValueKey.System]));
            command.Parameters.Include(new cParameter("@CAP_Activities", DbType.Int32, 0, module.Fields["FK202616"].FieldElements[1][eFieldValueKey.System]));
            command.Parameters.Include(new cParameter("@CAP_SocialRelationship", DbType.Int32, 0, module.Fields["FK202618"].FieldElements[1][eFieldValueKey.System]));
            command.Parameters.Include(new cParameter("@CAP_Falls", DbType.Int32, 0, module.Fields["FK202620"].FieldElements[1][eFieldValueKey.System]));
            command.Parameters.Include(new cParameter("@CAP_Pain", DbType.Int32, 0, module.Fields["FK202622"].FieldElements[1][eFieldValueKey.System]));
            command.Parameters.Include(new cParameter("@CAP_PressureUlcers", DbType.Int32, 0, module.Fields["FK202624"].FieldElements[1][eFieldValueKey.System]));
            command.Parameters.Include(new cParameter("@CAP_CardioRespiratoryConditions", DbType.Int32, 0, module.Fields["FK202626"].FieldElements[1][eFieldValueKey.System]));
            command.Parameters.Include(new cParameter("@CAP_UnderNutrition", DbType.Int32, 0, module.Fields["FK202628"].FieldElements[1][eFieldValueKey.System]));
            command.Parameters.Include(new cParameter("@CAP_Dehydration", DbType.Int32, 0, module.Fields["FK202630"].FieldElements[1][eFieldValueKey.System]));
            command.Parameters.Include(new cParameter("@CAP_FeedingTube", DbType.Int32, 0, module.Fields["FK202632"].FieldElements[1][eFieldValueKey.System]));
            command.Parameters.Include(new cParameter("@CAP_AppropriateMedications", DbType.Int32, 0, module.Fields["FK202634"].FieldElements[1][eFieldValueKey.System]));
            command.Parameters.Include(new cParameter("@CAP_UrinaryIncontinence", DbType.Int32, 0, module.Fields["FK202636"].FieldElements[1][eFieldValueKey.System]));
            command.Parameters.Include(new cParameter("@CAP_BowelConditions", DbType.Int32, 0, module.Fields["FK202638"].FieldElements[1][eFieldValueKey.System]));

            return command;
        }

        #endregion commands
    }

    #endregion Grouper CAPs

    #region Grouper OutcomeScales

    /// <summary>
    /// Applies the same delete-then-insert pattern as the CAP class, aimed at CCRS_OutcomeScale.
    /// </summary>
    internal static class cSaveGrouperOutcomeScale
    {
        #region execute methods

        /// <summary>
        /// As with the CAP save, the order matters: the delete clears the record's outcome scale
        /// row before the insert writes the replacement.
        /// </summary>
        public static ICommands Execute(IModule module)
        {
            var commands = new cCommands();

            commands.Include(DeleteSQL(module));
            commands.Include(InsertSQL(module));

            return commands;
        }

        #endregion execute methods

        #region commands

        private static ICommand DeleteSQL(IModule module)
        {
            var sql = new StringBuilder();

            // Matches on RecordID only, so all outcome scale rows for this record are removed
            // regardless of their scale values.
            sql.Append(" delete CCRS_OutcomeScale where RecordID = @recordID");

            var command = new cCommand(eCommandType.TextStatement, sql.ToString());

            command.Parameters
                .Include(new cParameter(
                    "@recordID",
                    DbType.Int64,
                    0,
                    module.ModuleDataAccess.RecordKey));

            return command;
        }

        /// <summary>
        /// Inserts one row holding RecordID and twelve scale scores; column and value lists are
        /// kept in the same order and must be changed together.
        /// </summary>
        private static ICommand InsertSQL(IModule module)
        {
            var sql = new StringBuilder();

            sql.Append(" insert into CCRS_OutcomeScale (");
            // ABS is in brackets so it is quoted as an identifier and not taken for the ABS
            // function; the other twelve names need no quoting.
            sql.Append(" RecordID,[ABS], ADL_Long, ADL_Self, ADL_Short, CHESS, CPS, DRS, ISE, Pain, PSI, PURS, FRS) ");
            sql.Append("  values (@rID,@ABS, @ADL_Long, @ADL_Self, @ADL_Short, @CHESS, @CPS, @DRS, @ISE, @Pain, @PSI, @PURS, @FRS) ");

            var command = new cCommand(eCommandType.TextStatement, sql.ToString());

            // The record key again feeds the RecordID column through @rID, bound as Int64 like the
            // delete's @recordID.
            command.Parameters.Include(new cParameter("@rID", DbType.Int64, 0, module.ModuleDataAccess.RecordKey));
            command.Parameters.Include(new cParameter("@RecordID", DbType.Int32, 0, module.Fields["FK200001"].FieldElements[1][eFieldValueKey.System]));
            // Here the field keys do not follow column order: ABS reads FK202505 while the ADL
            // columns read FK202502, FK202504 and FK202503, so each column's source must be
            // checked by parameter name, not by position. The twelve keys FK202502 to FK202513
            // each feed exactly one scale.
            command.Parameters.Include(new cParameter("@ABS", DbType.Int32, 0, module.Fields["FK202505"].FieldElements[1][eFieldValueKey.System]));
            command.Parameters.Include(new cParameter("@ADL_Long", DbType.Int32, 0, module.Fields["FK202502"].FieldElements[1][eFieldValueKey.System]));
            command.Parameters.Include(new cParameter("@ADL_Self", DbType.Int32, 0, module.Fields["FK202504"].FieldElements[1][eFieldValueKey.System]));
            command.Parameters.Include(new cParameter("@ADL_Short", DbType.Int32, 0, module.Fields["FK202503"].FieldElements[1][eFieldValueKey.System]));
            command.Parameters.Include(new cParameter("@CHESS", DbType.Int32, 0, module.Fields["FK202506"].FieldElements[1][eFieldValueKey.System]));
            command.Parameters.Include(new cParameter("@CPS", DbType.Int32, 0, module.Fields["FK202507"].FieldElements[1][eFieldValueKey.System]));
            command.Parameters.Include(new cParameter("@DRS", DbType.Int32, 0, module.Fields["FK202508"].FieldElements[1][eFieldValueKey.System]));
            command.Parameters.Include(new cParameter("@ISE", DbType.Int32, 0, module.Fields["FK202509"].FieldElements[1][eFieldValueKey.System]));
            command.Parameters.Include(new cParameter("@Pain", DbType.Int32, 0, module.Fields["FK202510"].FieldElements[1][eFieldValueKey.System]));
            command.Parameters.Include(new cParameter("@PSI", DbType.Int32, 0, module.Fields["FK202511"].FieldElements[1][eFieldValueKey.System]));
            command.Parameters.Include(new cParameter("@PURS", DbType.Int32, 0, module.Fields["FK202512"].FieldElements[1][eFieldValueKey.System]));
            command.Parameters.Include(new cParameter("@FRS", DbType.Int32, 0, module.Fields["FK202513"].FieldElements[1][eFieldValueKey.System]));

            return command;
        }

        #endregion commands
    }

    #endregion Grouper OutcomeScales

    #region Grouper RAPs

    /// <summary>
    /// Applies the same pattern to RAP results, writing the record key plus 18 scored columns to
    /// CCRS_RAPS.
    /// </summary>
    internal static class cSaveGrouperRAPs
    {
        #region execute methods

        /// <summary>
        /// Delete then insert, so a save for an existing record key swaps its RAP row for a new one
        /// instead of adding beside it.
        /// </summary>
        public static ICommands Execute(IModule module)
        {
            var commands = new cCommands();

            commands.Include(DeleteSQL(module));
            commands.Include(InsertSQL(module));

            return commands;
        }

        #endregion execute methods

        #region commands

        private static ICommand DeleteSQL(IModule module)
        {
            var sql = new StringBuilder();

            // Removes every CCRS_RAPS row carrying this record key before the fresh values are
            // inserted.
            sql.Append(" delete CCRS_RAPS where RecordID = @recordID");

            var command = new cCommand(eCommandType.TextStatement, sql.ToString());

            command.Parameters
                .Include(new cParameter(
                    "@recordID",
                    DbType.Int64,
                    0,
                    module.ModuleDataAccess.RecordKey));

            return command;
        }

        /// <summary>
        /// Builds the RAP insert; its nineteen columns, record key first, line up one to one with
        /// the nineteen placeholders in the values list.
        /// </summary>
        private static ICommand InsertSQL(IModule module)
        {
            var sql = new StringBuilder();

            sql.Append(" insert into CCRS_RAPS (");
            sql.Append(" RecordID, Delirium, Cognitive, Visual, Communication, ADL_Function, Urinary, Psychosocial, Mood, Behavioural, ");
            sql.Append(" Activities, Falls, Nutritional, Feeding, Dehydration, Dental, Ulcers, Drugs, Restraints) ");
            // The comma between @Behavioural and @Activities sits at the start of the next
            // appended line; the joined text still has exactly one comma there, so moving it is
            // safe only if one is kept.
            sql.Append("  values (@rID, @Delirium, @Cognitive, @Visual, @Communication, @ADL_Function, @Urinary, @Psychosocial, @Mood, @Behavioural ");
            sql.Append("  ,@Activities, @Falls, @Nutritional, @Feeding, @Dehydration, @Dental, @Ulcers, @Drugs, @Restraints) ");

            var command = new cCommand(eCommandType.TextStatement, sql.ToString());

            // The record key goes in as Int64 through @rID, the same value the delete matched on.
            command.Parameters.Include(new cParameter("@rID", DbType.Int64, 0, module.ModuleDataAccess.RecordKey));
            // RAP field keys run from FK202702 to FK202736 in steps of two, one per column in the
            // order of the column list, each read from element 1 and its System-keyed value and
            // sent as Int32.
            command.Parameters.Include(new cParameter("@Delirium", DbType.Int32, 0, module.Fields["FK202702"].FieldElements[1][eFieldValueKey.System]));
            command.Parameters.Include(new cParameter("@Cognitive", DbType.Int32, 0, module.Fields["FK202704"].FieldElements[1][eFieldValueKey.System]));
            command.Parameters.Include(new cParameter("@Visual", DbType.Int32, 0, module.Fields["FK202706"].FieldElements[1][eFieldValueKey.System]));
            command.Parameters.Include(new cParameter("@Communication", DbType.Int32, 0, module.Fields["FK202708"].FieldElements[1][eFieldValueKey.System]));
            command.Parameters.Include(new cParameter("@ADL_Function", DbType.Int32, 0, module.Fields["FK202710"].FieldElements[1][eFieldValueKey.System]));
            command.Parameters.Include(new cParameter("@Urinary", DbType.Int32, 0, module.Fields["FK202712"].FieldElements[1][eFieldValueKey.System]));
            command.Parameters.Include(new cParameter("@Psychosocial", DbType.Int32, 0, module.Fields["FK202714"].FieldElements[1][eFieldValueKey.System]));
            command.Parameters.Include(new cParameter("@Mood", DbType.Int32, 0, module.Fields["FK202716"].FieldElements[1][eFieldValueKey.System]));
            command.Parameters.Include(new cParameter("@Behavioural", DbType.Int32, 0, module.Fields["FK202718"].FieldElements[1][eFieldValueKey.System]));
            command.Parameters.Include(new cParameter("@Activities", DbType.Int32, 0, module.Fields["FK202720"].FieldElements[1][eFieldValueKey.System]));
            command.Parameters.Include(new cParameter("@Falls", DbType.Int32, 0, module.Fields["FK202722"].FieldElements[1][eFieldValueKey.System]));
            command.Parameters.Include(new cParameter("@Nutritional", DbType.Int32, 0, module.Fields["FK202724"].FieldElements[1][eFieldValueKey.System]));
            command.Parameters.Include(new cParameter("@Feeding", DbType.Int32, 0, module.Fields["FK202726"].FieldElements[1][eFieldValueKey.System]));
            command.Parameters.Include(new cParameter("@Dehydration", DbType.Int32, 0, module.Fields["FK202728"].FieldElements[1][eFieldValueKey.System]));
            command.Parameters.Include(new cParameter("@Dental", DbType.Int32, 0, module.Fields["FK202730"].FieldElements[1][eFieldValueKey.System]));
            command.Parameters.Include(new cParameter("@Ulcers", DbType.Int32, 0, module.Fields["FK202732"].FieldElements[1][eFieldValueKey.System]));
            command.Parameters.Include(new cParameter("@Drugs", DbType.Int32, 0, module.Fields["FK202734"].FieldElements[1][eFieldValueKey.System]));
            command.Parameters.Include(new cParameter("@Restraints", DbType.Int32, 0, module.Fields["FK202736"].FieldElements[1][eFieldValueKey.System]));

            return command;
        }

        #endregion commands
    }

    #endregion Grouper RAPs
}
