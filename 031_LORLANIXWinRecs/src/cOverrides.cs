/*
 * Applies per-module record overrides for MHRS, NACRS, VALREFEN, OCAN and SDS records. Most
 * Execute methods first run the shared login check, then return early unless the module is
 * non-null, of the expected type and not in the New state. The ReSetFileCorrect classes write
 * fixed status values to the database for the record key, while the ReSetFileCreate classes
 * rewrite the module's in-memory field values. The NACRS deletion flow calls the NACRS create
 * reset. cCJRRDeletionIntervNACRS only builds commands for a caller to run.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace LORLANIX.WinRecs
{
    #region cReSetFileCorrectMHRS

    /// <summary>
    /// Marks an MHRS record that is not New as correct in the database. It sends three
    /// parameterized updates for its record key through the data-access singleton. The IsCorrect
    /// and X2 values match what cReSetFileCreateMHRS writes into FK302705 and FK300113.
    /// </summary>
    internal static class cReSetFileCorrectMHRS
    {
        public static void Execute(IModule module)
        {
            //Check login validation.
            if (cCheckLogInStatus.GetInstance().Execute() == false) return;

            //Check module and record states.
            if (module == null || module.ModuleElement.ModuleType != eModuleType.MHRS ||
               module.ModuleElement.RecordElement.RecordState == eRecordState.New) return;

            // The key is bound as an Int64 parameter in each command, so the SQL text never
            // contains the value itself.
            long recordID = module.ModuleDataAccess.RecordKey;

            ICommands commands = new cCommands();
            commands.Include(Command_VH_Status(recordID));
            commands.Include(Command_MHRS_SecAA(recordID));
            commands.Include(Command_MHRS_Medication(recordID));

            // Nothing is sent until all three commands are collected; ExecuteStatements receives
            // them together.
            cDataAccess.GetInstance().ExecuteStatements(commands);
        }

        private static ICommand Command_VH_Status(long recordID)
        {
            cCommand command = new cCommand(eCommandType.TextStatement, "update VH_Status set IsCorrect = 312741 where RecordID = @recordID");
            command.Parameters.Include(new cParameter("@recordID", DbType.Int64, 0, recordID));
            return command;
        }

        private static ICommand Command_MHRS_SecAA(long recordID)
        {
            cCommand command = new cCommand(eCommandType.TextStatement, "update MHRS_SecAA set X2 = 300052 where RecordID = @recordID");
            command.Parameters.Include(new cParameter("@recordID", DbType.Int64, 0, recordID));
            return command;
        }

        private static ICommand Command_MHRS_Medication(long recordID)
        {
            cCommand command = new cCommand(eCommandType.TextStatement, "update MHRS_Medication set X2 = 300052 where RecordID = @recordID");
            command.Parameters.Include(new cParameter("@recordID", DbType.Int64, 0, recordID));
            return command;
        }
    }

    #endregion cReSetFileCorrectMHRS

    #region cReSetFileCreateMHRS

    /// <summary>
    /// Rewrites the in-memory fields of an MHRS record that is not New, without touching the
    /// database. Two status fields get fixed codes and four other fields are cleared, all at
    /// occurrence 1.
    /// </summary>
    internal static class cReSetFileCreateMHRS
    {
        public static void Execute(IModule module)
        {
            //Check login validation.
            if (cCheckLogInStatus.GetInstance().Execute() == false) return;

            //Check module and record states.
            if (module == null || module.ModuleElement.ModuleType != eModuleType.MHRS ||
               module.ModuleElement.RecordElement.RecordState == eRecordState.New) return;

            //Reset themantic and specific fields.
            module.Fields["FK302704"].FieldElements[1][eFieldValueKey.System] = "312731";
            // FK302705 receives the value cReSetFileCorrectMHRS writes to VH_Status.IsCorrect, and
            // FK300113 the value it writes to X2.
            module.Fields["FK302705"].FieldElements[1][eFieldValueKey.System] = "312741";
            module.Fields["FK300113"].FieldElements[1][eFieldValueKey.System] = "300052";
            module.Fields["FK302707"].FieldElements[1][eFieldValueKey.System] = "";
            module.Fields["FK302601"].FieldElements[1][eFieldValueKey.System] = "";
            module.Fields["FK302602"].FieldElements[1][eFieldValueKey.System] = "";

            //Check sec. a-a.
            if (module.Fields.FieldExists("FK302360"))
            {
                // Every occurrence of FK302360 is visited. Its occurrence number indexes the
                // matching FK302361 occurrence, so FK302361 must have an element at each of those
                // numbers.
                foreach (IFieldElement fieldElement in module.Fields["FK302360"].FieldElements)
                {
                    // Only values that parse to a positive integer are replaced; values parsing to
                    // zero or less are left as they are. Example: "5" becomes "300052", while
                    // "300052" itself is skipped by the inner test.
                    if (cCommonMethods.ParseInteger(fieldElement[eFieldValueKey.System]) > 0)
                    {
                        if (fieldElement[eFieldValueKey.System] != "300052")
                        {
                            fieldElement[eFieldValueKey.System] = "300052";
                        }
                    }

                    // This runs for every occurrence, whatever the test above decided. A "1" in
                    // FK302361 becomes "0"; any other value is kept.
                    if (module.Fields["FK302361"].FieldElements[fieldElement.OccurrenceNumber][eFieldValueKey.System] == "1")
                    {
                        module.Fields["FK302361"].FieldElements[fieldElement.OccurrenceNumber][eFieldValueKey.System] = "0";
                    }
                }
            }
        }
    }

    #endregion cReSetFileCreateMHRS

    #region cOverrideCJRR

    internal static class cCheckPeriodClosedNACRS
    {
        public static bool Execute(IModule module)
        {
            //Check login validation.
            if (cCheckLogInStatus.GetInstance().Execute() == false) return false;

            //Check module and record states.
            if (null != module && eModuleType.NACRS == module.ModuleElement.ModuleType)
            {
                switch (module.ModuleElement.RecordElement.RecordState)
                {
                    case eRecordState.Idle:
                        break;
                    case eRecordState.New:
                        break;
                    case eRecordState.Read:
                        break;
                }
            }
            return false;
        }
    }

    /// <summary>
    /// Builds, but does not run, the commands that record a deleted intervention for the current
    /// NACRS record; the caller executes the returned collection. Unlike the other classes here, it
    /// performs no login check or module-type check.
    /// </summary>
    public static class cCJRRDeletionIntervNACRS
    {
        public static ICommands Execute(IModule module)
        {
            ICommands commands = new cCommands();
            // An empty collection, not null, is returned when the module is null or occurrence 1
            // of FK32916 is not "1", so the result is never null.
            if (module == null || module.Fields["FK32916"].FieldElements[1][eFieldValueKey.System] != "1") return commands;

            // The delete is included before the insert, so a row with the same record,
            // intervention, status and location is replaced rather than added a second time.
            commands.Include(DeleteCommand(module));
            commands.Include(InsertCommand(module));

            return commands;
        }

        private static ICommand DeleteCommand(IModule module)
        {
            cCommand command = new cCommand(eCommandType.TextStatement,
                                                      " delete VH_CJRR_Deleted " +
                                                      " where RecordID = @rKey and " +
                                                      " [CJRRIntervention] = @interv and " +
                                                      " [Status] = @stat and " +
                                                      " [Location] = @loc ");
            // Intervention, status and location come from occurrence 1 of FK32913, FK32914 and
            // FK32915. The insert binds the same fields, so its row matches what this delete
            // removes.
            command.Parameters.Include(new cParameter("@rKey", DbType.Int64, 0, module.ModuleDataAccess.RecordKey));
            command.Parameters.Include(new cParameter("@interv", DbType.String, 50, module.Fields["FK32913"].FieldElements[1][eFieldValueKey.System]));
            command.Parameters.Include(new cParameter("@stat", DbType.String, 50, module.Fields["FK32914"].FieldElements[1][eFieldValueKey.System]));
            command.Parameters.Include(new cParameter("@loc", DbType.String, 2, module.Fields["FK32915"].FieldElements[1][eFieldValueKey.System]));

            return command;
        }

        private static ICommand InsertCommand(IModule module)
        {
            StringBuilder sb = new StringBuilder();
            // Columns and values are paired by position: record, institution, visit date, abstract
            // number, batch period, intervention, status, location.
            sb.Append(" insert into VH_CJRR_Deleted ([RecordID],[InstitutionNumber],[VisitDate],[AbstractNumber],[BatchPeriod],[CJRRIntervention],[Status],[Location]) ");
            sb.Append(" values (@rKey, @inst, @vDate, @aNum, @bPer, @interv, @stat, @loc) ");
            cCommand cmd = new cCommand(eCommandType.TextStatement, sb.ToString());
            cmd.Parameters.Include(new cParameter("@rKey", DbType.Int64, 0, module.ModuleDataAccess.RecordKey));
            // Institution, abstract number and batch period are declared Int32 but supplied as the
            // fields' string values.
            cmd.Parameters.Include(new cParameter("@inst", DbType.Int32, 0, module.Fields["FK30403"].FieldElements[1][eFieldValueKey.System]));
            cmd.Parameters.Include(new cParameter("@vDate", DbType.String, 50, module.Fields["FK30210"].FieldElements[1][eFieldValueKey.System]));
            cmd.Parameters.Include(new cParameter("@aNum", DbType.Int32, 0, module.Fields["FK30020"].FieldElements[1][eFieldValueKey.System]));
            cmd.Parameters.Include(new cParameter("@bPer", DbType.Int32, 0, module.Fields["FK30017"].FieldElements[1][eFieldValueKey.System]));
            cmd.Parameters.Include(new cParameter("@interv", DbType.String, 50, module.Fields["FK32913"].FieldElements[1][eFieldValueKey.System]));
            cmd.Parameters.Include(new cParameter("@stat", DbType.String, 50, module.Fields["FK32914"].FieldElements[1][eFieldValueKey.System]));
            cmd.Parameters.Include(new cParameter("@loc", DbType.String, 2, module.Fields["FK32915"].FieldElements[1][eFieldValueKey.System]));
            return cmd;
        }
    }

    #endregion cOverrideCJRR

    #region cDeleteRecordFileNACRS

    /// <summary>
    /// Handles deleting a NACRS record that is not New and whose FK32304 value is "4002" or "4003".
    /// For any other value it returns without prompting or changing anything.
    /// </summary>
    internal static class cDeleteRecordFileNACRS
    {
        public static void Execute(IModule module)
        {
            //Check login validation.
            if (cCheckLogInStatus.GetInstance().Execute() == false) return;

            //Check module and record states.
            if (module == null || module.ModuleElement.ModuleType != eModuleType.NACRS ||
               module.ModuleElement.RecordElement.RecordState == eRecordState.New) return;

            if (module.Fields["FK32304"].FieldElements[1][eFieldValueKey.System] != "4002" &&
                module.Fields["FK32304"].FieldElements[1][eFieldValueKey.System] != "4003") return;

            // passed decides whether the closing information message is shown. When the period
            // check reports false, the user is asked a yes/no question. Any answer other than Yes
            // clears passed and resets the record's fields.
            bool passed = true;
            if (cCheckPeriodClosedNACRS.Execute(module) == false)
            {
                if (cShowMessageWindow.Execute(eMessageType.Question, "Was this record approved by CIHI?") != eMessageResponse.Yes)
                {
                    passed = false;
                    // This test reads FK32304 before cReSetFileCreateNACRS runs, which matters
                    // because that reset may change "4002" to "4003". Example: category "D" with
                    // "4002" sets passed back to true and shows the extra message, then resets.
                    if (module.ModuleElement.RecordElement[eRecordSettingKey.RecordCategory] == "D" || module.ModuleElement.RecordElement[eRecordSettingKey.RecordCategory] == "E")
                    {
                        if (module.Fields["FK32304"].FieldElements[1][eFieldValueKey.System] == "4002")
                        {
                            passed = true;
                            cShowMessageWindow.Execute(eMessageType.Information, "This record has been submitted to CIHI both level 3 and level 1/2. It will remove the level 3 submission flag and be flagged as deleted, but should be sent to CIHI in a correction/deletion file for level 1/2 before the final purge");
                        }
                    }
                    // The reset repeats the login and module checks on its own.
                    cReSetFileCreateNACRS.Execute(module);
                }
            }

            // With a Yes answer, passed stays true and only this message appears, with no field
            // reset.
            if (passed)
            {
                cShowMessageWindow.Execute(eMessageType.Information, "This record has been submitted to CIHI. It will be flagged as deleted, but should be sent to CIHI in a correction/deletion file before the final purge");
            }
        }
    }

    #endregion cDeleteRecordFileNACRS

    #region cReSetFileCorrectNACRS

    /// <summary>
    /// Batches three updates for a NACRS record that is not New. VH_Status.IsCorrect gets the code
    /// cReSetFileCreateNACRS writes into FK32305, the abstract's return status becomes '1', and
    /// VH_CJRR.IsCorrect becomes 0.
    /// </summary>
    internal static class cReSetFileCorrectNACRS
    {
        public static void Execute(IModule module)
        {
            //Check login validation.
            if (cCheckLogInStatus.GetInstance().Execute() == false) return;

            //Check module and record states.
            if (module == null || module.ModuleElement.ModuleType != eModuleType.NACRS ||
               module.ModuleElement.RecordElement.RecordState == eRecordState.New) return;

            long recordID = module.ModuleDataAccess.RecordKey;

            ICommands commands = new cCommands();
            commands.Include(Command_VH_Status(recordID));
            commands.Include(Command_NACRS_Abstract(recordID));
            commands.Include(Command_VH_CJRR(recordID));

            cDataAccess.GetInstance().ExecuteStatements(commands);
        }

        private static ICommand Command_VH_Status(long recordID)
        {
            cCommand command = new cCommand(eCommandType.TextStatement, "update VH_Status set IsCorrect = 4011 where RecordID = @recordID");
            command.Parameters.Include(new cParameter("@recordID", DbType.Int64, 0, recordID));
            return command;
        }

        private static ICommand Command_NACRS_Abstract(long recordID)
        {
            cCommand command = new cCommand(eCommandType.TextStatement, "update NACRS_Abstract set CIHIReturnStatus = '1' where RecordID = @recordID");
            command.Parameters.Include(new cParameter("@recordID", DbType.Int64, 0, recordID));
            return command;
        }

        private static ICommand Command_VH_CJRR(long recordID)
        {
            cCommand command = new cCommand(eCommandType.TextStatement, "update VH_CJRR set IsCorrect = 0 where RecordID = @recordID");
            command.Parameters.Include(new cParameter("@recordID", DbType.Int64, 0, recordID));
            return command;
        }
    }

    #endregion cReSetFileCorrectNACRS

    #region cReSetFileCreateNACRS

    /// <summary>
    /// Rewrites the in-memory fields of a NACRS record that is not New; nothing is written to the
    /// database here.
    /// </summary>
    internal static class cReSetFileCreateNACRS
    {
        public static void Execute(IModule module)
        {
            //Check login validation.
            if (cCheckLogInStatus.GetInstance().Execute() == false) return;

            //Check module and record states.
            if (module == null || module.ModuleElement.ModuleType != eModuleType.NACRS ||
               module.ModuleElement.RecordElement.RecordState == eRecordState.New) return;

            // FK32304 becomes "4001" unless the category is "D" or "E", the facility code is "ED"
            // and FK32304 already holds "4002". In that case it becomes "4003". Example: category
            // "E", facility "ED" and "4002" give "4003"; category "E" with another facility gives
            // "4001".
            string status = "4001";
            string setting = module.ModuleElement.RecordElement[eRecordSettingKey.RecordCategory];

            if (setting == "D" || setting == "E")
            {
                if (module.ModuleElement.RecordElement[eRecordSettingKey.FacilityCode] == "ED" && module.Fields["FK32304"].FieldElements[1][eFieldValueKey.System] == "4002")
                {
                    status = "4003";
                }
            }
            module.Fields["FK32304"].FieldElements[1][eFieldValueKey.System] = status;
            module.Fields["FK32305"].FieldElements[1][eFieldValueKey.System] = "4011";
            // FK30019 is set to "1", and FK30018, FK30016 and FK30017 are cleared. FK30017 is also
            // the batch period bound by the deletion insert.
            module.Fields["FK30019"].FieldElements[1][eFieldValueKey.System] = "1";
            module.Fields["FK30018"].FieldElements[1][eFieldValueKey.System] = "";
            module.Fields["FK30016"].FieldElements[1][eFieldValueKey.System] = "";
            module.Fields["FK30017"].FieldElements[1][eFieldValueKey.System] = "";

            // Only "4551" is changed, to "4550"; any other value is kept.
            if (module.Fields["FK32309"].FieldElements[1][eFieldValueKey.System] == "4551")
            {
                module.Fields["FK32309"].FieldElements[1][eFieldValueKey.System] = "4550";
            }

            // Occurrences 1 and 2 of FK32916 are read through cCommonMethods.GetFieldElementSystem
            // and written directly. When either holds "1", that occurrence of FK32916 and of
            // FK32917 is set to "0". Clearing occurrence 1 also makes cCJRRDeletionIntervNACRS
            // return no commands afterward.
            if (cCommonMethods.GetFieldElementSystem(module.Fields["FK32916"], 1) == "1")
            {
                module.Fields["FK32916"].FieldElements[1][eFieldValueKey.System] = "0";
                module.Fields["FK32917"].FieldElements[1][eFieldValueKey.System] = "0";
            }

            if (cCommonMethods.GetFieldElementSystem(module.Fields["FK32916"], 2) == "1")
            {
                module.Fields["FK32916"].FieldElements[2][eFieldValueKey.System] = "0";
                module.Fields["FK32917"].FieldElements[2][eFieldValueKey.System] = "0";
            }
        }
    }

    #endregion cReSetFileCreateNACRS

    #region cResetFileDeleteNACRS

    internal static class cSetFileDeleteNACRS
    {
        public static void Execute(IModule module)
        {
            //Check login validation.
            if (cCheckLogInStatus.GetInstance().Execute() == false) return;

            //Check module and record states.
            if (null != module && eModuleType.NACRS == module.ModuleElement.ModuleType)
            {
                switch (module.ModuleElement.RecordElement.RecordState)
                {
                    case eRecordState.Idle:
                        break;
                    case eRecordState.New:
                        break;
                    case eRecordState.Read:
                        break;
                }
            }
        }
    }

    #endregion cResetFileDeleteNACRS

    #region cReSetFileCorrectVALREFEN

    /// <summary>
    /// Writes a single status update for a VALREFEN record that is not New, running it directly
    /// instead of batching. The value matches what cReSetFileCreateVALREFEN puts in FK102405.
    /// </summary>
    internal static class cReSetFileCorrectVALREFEN
    {
        public static void Execute(IModule module)
        {
            //Check login validation.
            if (cCheckLogInStatus.GetInstance().Execute() == false) return;

            //Check module and record states.
            if (module == null || module.ModuleElement.ModuleType != eModuleType.VALREFEN ||
               module.ModuleElement.RecordElement.RecordState == eRecordState.New) return;

            cCommand command = new cCommand(eCommandType.TextStatement, "update VH_Status set IsCorrect = 9981 where RecordID = @recordID");
            command.Parameters.Include(new cParameter("@recordID", DbType.Int64, 0, module.ModuleDataAccess.RecordKey));
            cDataAccess.GetInstance().ExecuteStatement(command);
        }
    }

    #endregion cReSetFileCorrectVALREFEN

    #region cReSetFileCreateVALREFEN

    /// <summary>
    /// Changes only in-memory fields: two status fields get fixed codes and three others are
    /// cleared, all at occurrence 1.
    /// </summary>
    internal static class cReSetFileCreateVALREFEN
    {
        public static void Execute(IModule module)
        {
            //Check login validation.
            if (cCheckLogInStatus.GetInstance().Execute() == false) return;

            //Check module and record states.
            if (module == null || module.ModuleElement.ModuleType != eModuleType.VALREFEN ||
               module.ModuleElement.RecordElement.RecordState == eRecordState.New) return;

            module.Fields["FK102404"].FieldElements[1][eFieldValueKey.System] = "9971";
            module.Fields["FK102405"].FieldElements[1][eFieldValueKey.System] = "9981";
            module.Fields["FK102406"].FieldElements[1][eFieldValueKey.System] = "";
            module.Fields["FK102302"].FieldElements[1][eFieldValueKey.System] = "";
            module.Fields["FK102303"].FieldElements[1][eFieldValueKey.System] = "";
        }
    }

    #endregion cReSetFileCreateVALREFEN

    #region cReSetFileCreateOCAN

    /// <summary>
    /// Follows the same pattern for OCAN: two fixed codes and two cleared fields at occurrence 1,
    /// with no database write.
    /// </summary>
    internal static class cReSetFileCreateOCAN
    {
        public static void Execute(IModule module)
        {
            //Check login validation.
            if (cCheckLogInStatus.GetInstance().Execute() == false) return;

            //Check module and record states.
            if (module == null || module.ModuleElement.ModuleType != eModuleType.OCAN ||
               module.ModuleElement.RecordElement.RecordState == eRecordState.New) return;

            module.Fields["FK607906"].FieldElements[1][eFieldValueKey.System] = "321340";
            module.Fields["FK607907"].FieldElements[1][eFieldValueKey.System] = "321350";
            module.Fields["FK608016"].FieldElements[1][eFieldValueKey.System] = "";
            module.Fields["FK608017"].FieldElements[1][eFieldValueKey.System] = "";
        }
    }

    #endregion cReSetFileCreateOCAN

    #region cReSetFileCorrectSDS

    /// <summary>
    /// Sends a single direct status update for an SDS record that is not New; as with VALREFEN, the
    /// command runs on its own through ExecuteStatement.
    /// </summary>
    internal static class cReSetFileCorrectSDS
    {
        public static void Execute(IModule module)
        {
            //Check login validation.
            if (cCheckLogInStatus.GetInstance().Execute() == false) return;

            //Check module and record states.
            if (module == null || module.ModuleElement.ModuleType != eModuleType.SDS ||
               module.ModuleElement.RecordElement.RecordState == eRecordState.New) return;

            cCommand command = new cCommand(eCommandType.TextStatement, "update VH_Status set IsCorrect = 16091 where RecordID = @recordID");
            command.Parameters.Include(new cParameter("@recordID", DbType.Int64, 0, module.ModuleDataAccess.RecordKey));
            cDataAccess.GetInstance().ExecuteStatement(command);
        }
    }

    #endregion cReSetFileCorrectSDS
}
