/*
 * Replaces the stored contact values of one record in the INST_Elements key/value table. Execute
 * reads the record ID and 38 named values from the elements object. It queues a delete command for
 * every key, then an insert command for the same keys, in one command list. It hands that list to
 * the shared data access instance in a single call. DeleteElementValue and SaveElementValue only
 * build parameterized commands; nothing reaches the database until ExecuteStatements runs.
 */
namespace LORLANIX.WinRecs
{
    using LORLANIX.ClassInterfaces;
    using LORLANIX.DataAccess;
    using System.Data;

    /// <summary>
    /// Holds no state; every call works only on the elements object passed in and on the command
    /// list it builds locally.
    /// </summary>
    internal static class cFC_SaveContactElements_CCRS
    {
        /// <summary>
        /// Rewrites 38 keys for elements.RecordID: FiscalYear, two internal contacts, two external
        /// contacts, two RAI coordinators and the administrator. Each contact has name, Tel, Ext,
        /// Email and Auto keys, and the external contacts also have Org. To add or drop a key,
        /// change both its delete line and its save line. A key with only a save line would gain
        /// another row on every call.
        /// </summary>
        public static void Execute(cFC_ContactFileElementsCCRS elements)
        {
            long recordID = elements.RecordID;
            // Commands are only collected here, in the order they are included, so the list must
            // be complete before the single execute call at the end.
            ICommands commands = new cCommands();
            
            // All 38 deletes are queued before any insert, so the old rows for a key are removed
            // before its new row is written. Moving a save above its delete would remove the row
            // that was just inserted.
            commands.Include(DeleteElementValue(recordID, "FiscalYear"));

            commands.Include(DeleteElementValue(recordID, "MDS_CI_InternalContact1"));
            commands.Include(DeleteElementValue(recordID, "MDS_CI_InternalContactTel1"));
            commands.Include(DeleteElementValue(recordID, "MDS_CI_InternalContactExt1"));
            commands.Include(DeleteElementValue(recordID, "MDS_CI_InternalContactEmail1"));
            commands.Include(DeleteElementValue(recordID, "MDS_CI_InternalContactAuto1"));

            commands.Include(DeleteElementValue(recordID, "MDS_CI_InternalContact2"));
            commands.Include(DeleteElementValue(recordID, "MDS_CI_InternalContactTel2"));
            commands.Include(DeleteElementValue(recordID, "MDS_CI_InternalContactExt2"));
            commands.Include(DeleteElementValue(recordID, "MDS_CI_InternalContactEmail2"));
            commands.Include(DeleteElementValue(recordID, "MDS_CI_InternalContactAuto2"));

            commands.Include(DeleteElementValue(recordID, "MDS_CI_ExternalContact1"));
            commands.Include(DeleteElementValue(recordID, "MDS_CI_ExternalContactTel1"));
            commands.Include(DeleteElementValue(recordID, "MDS_CI_ExternalContactExt1"));
            commands.Include(DeleteElementValue(recordID, "MDS_CI_ExternalContactEmail1"));
            commands.Include(DeleteElementValue(recordID, "MDS_CI_ExternalContactAuto1"));
            commands.Include(DeleteElementValue(recordID, "MDS_CI_ExternalContactOrg1"));

            commands.Include(DeleteElementValue(recordID, "MDS_CI_ExternalContact2"));
            commands.Include(DeleteElementValue(recordID, "MDS_CI_ExternalContactTel2"));
            commands.Include(DeleteElementValue(recordID, "MDS_CI_ExternalContactExt2"));
            commands.Include(DeleteElementValue(recordID, "MDS_CI_ExternalContactEmail2"));
            commands.Include(DeleteElementValue(recordID, "MDS_CI_ExternalContactAuto2"));
            commands.Include(DeleteElementValue(recordID, "MDS_CI_ExternalContactOrg2"));

            commands.Include(DeleteElementValue(recordID, "MDS_CI_RAICoordinator1"));
            commands.Include(DeleteElementValue(recordID, "MDS_CI_RAICoordinatorTel1"));
            commands.Include(DeleteElementValue(recordID, "MDS_CI_RAICoordinatorExt1"));
            commands.Include(DeleteElementValue(recordID, "MDS_CI_RAICoordinatorEmail1"));
            commands.Include(DeleteElementValue(recordID, "MDS_CI_RAICoordinatorAuto1"));

            commands.Include(DeleteElementValue(recordID, "MDS_CI_RAICoordinator2"));
            commands.Include(DeleteElementValue(recordID, "MDS_CI_RAICoordinatorTel2"));
            commands.Include(DeleteElementValue(recordID, "MDS_CI_RAICoordinatorExt2"));
            commands.Include(DeleteElementValue(recordID, "MDS_CI_RAICoordinatorEmail2"));
            commands.Include(DeleteElementValue(recordID, "MDS_CI_RAICoordinatorAuto2"));

            commands.Include(DeleteElementValue(recordID, "MDS_CI_Administrator"));
            commands.Include(DeleteElementValue(recordID, "MDS_CI_AdministratorTel"));
            commands.Include(DeleteElementValue(recordID, "MDS_CI_AdministratorExt"));
            commands.Include(DeleteElementValue(recordID, "MDS_CI_AdministratorEmail"));
            commands.Include(DeleteElementValue(recordID, "MDS_CI_AdministratorAuto"));

            // Each save takes its value from the elements indexer under the same key string it
            // writes. Null and empty values are still inserted, so each of the 38 keys gets a
            // fresh insert on every call.
            commands.Include(SaveElementValue(recordID, "FiscalYear", elements["FiscalYear"]));

            commands.Include(SaveElementValue(recordID, "MDS_CI_InternalContact1", elements["MDS_CI_InternalContact1"]));
            commands.Include(SaveElementValue(recordID, "MDS_CI_InternalContactTel1", elements["MDS_CI_InternalContactTel1"]));
            commands.Include(SaveElementValue(recordID, "MDS_CI_InternalContactExt1", elements["MDS_CI_InternalContactExt1"]));
            commands.Include(SaveElementValue(recordID, "MDS_CI_InternalContactEmail1", elements["MDS_CI_InternalContactEmail1"]));
            commands.Include(SaveElementValue(recordID, "MDS_CI_InternalContactAuto1", elements["MDS_CI_InternalContactAuto1"]));

            commands.Include(SaveElementValue(recordID, "MDS_CI_InternalContact2", elements["MDS_CI_InternalContact2"]));
            commands.Include(SaveElementValue(recordID, "MDS_CI_InternalContactTel2", elements["MDS_CI_InternalContactTel2"]));
            commands.Include(SaveElementValue(recordID, "MDS_CI_InternalContactExt2", elements["MDS_CI_InternalContactExt2"]));
            commands.Include(SaveElementValue(recordID, "MDS_CI_InternalContactEmail2", elements["MDS_CI_InternalContactEmail2"]));
            commands.Include(SaveElementValue(recordID, "MDS_CI_InternalContactAuto2", elements["MDS_CI_InternalContactAuto2"]));

            commands.Include(SaveElementValue(recordID, "MDS_CI_ExternalContact1", elements["MDS_CI_ExternalContact1"]));
            commands.Include(SaveElementValue(recordID, "MDS_CI_ExternalContactTel1", elements["MDS_CI_ExternalContactTel1"]));
            commands.Include(SaveElementValue(recordID, "MDS_CI_ExternalContactExt1", elements["MDS_CI_ExternalContactExt1"]));
            commands.Include(SaveElementValue(recordID, "MDS_CI_ExternalContactEmail1", elements["MDS_CI_ExternalContactEmail1"]));
            commands.Include(SaveElementValue(recordID, "MDS_CI_ExternalContactAuto1", elements["MDS_CI_ExternalContactAuto1"]));
            commands.Include(SaveElementValue(recordID, "MDS_CI_ExternalContactOrg1", elements["MDS_CI_ExternalContactOrg1"]));

            commands.Include(SaveElementValue(recordID, "MDS_CI_ExternalContact2", elements["MDS_CI_ExternalContact2"]));
            commands.Include(SaveElementValue(recordID, "MDS_CI_ExternalContactTel2", elements["MDS_CI_ExternalContactTel2"]));
            commands.Include(SaveElementValue(recordID, "MDS_CI_ExternalContactExt2", elements["MDS_CI_ExternalContactExt2"]));
            commands.Include(SaveElementValue(recordID, "MDS_CI_ExternalContactEmail2", elements["MDS_CI_ExternalContactEmail2"]));
            commands.Include(SaveElementValue(recordID, "MDS_CI_ExternalContactAuto2", elements["MDS_CI_ExternalContactAuto2"]));
            commands.Include(SaveElementValue(recordID, "MDS_CI_ExternalContactOrg2", elements["MDS_CI_ExternalContactOrg2"]));

            commands.Include(SaveElementValue(recordID, "MDS_CI_RAICoordinator1", elements["MDS_CI_RAICoordinator1"]));
            commands.Include(SaveElementValue(recordID, "MDS_CI_RAICoordinatorTel1", elements["MDS_CI_RAICoordinatorTel1"]));
            commands.Include(SaveElementValue(recordID, "MDS_CI_RAICoordinatorExt1", elements["MDS_CI_RAICoordinatorExt1"]));
            commands.Include(SaveElementValue(recordID, "MDS_CI_RAICoordinatorEmail1", elements["MDS_CI_RAICoordinatorEmail1"]));
            commands.Include(SaveElementValue(recordID, "MDS_CI_RAICoordinatorAuto1", elements["MDS_CI_RAICoordinatorAuto1"]));

            commands.Include(SaveElementValue(recordID, "MDS_CI_RAICoordinator2", elements["MDS_CI_RAICoordinator2"]));
            commands.Include(SaveElementValue(recordID, "MDS_CI_RAICoordinatorTel2", elements["MDS_CI_RAICoordinatorTel2"]));
            commands.Include(SaveElementValue(recordID, "MDS_CI_RAICoordinatorExt2", elements["MDS_CI_RAICoordinatorExt2"]));
            commands.Include(SaveElementValue(recordID, "MDS_CI_RAICoordinatorEmail2", elements["MDS_CI_RAICoordinatorEmail2"]));
            commands.Include(SaveElementValue(recordID, "MDS_CI_RAICoordinatorAuto2", elements["MDS_CI_RAICoordinatorAuto2"]));

            commands.Include(SaveElementValue(recordID, "MDS_CI_Administrator", elements["MDS_CI_Administrator"]));
            commands.Include(SaveElementValue(recordID, "MDS_CI_AdministratorTel", elements["MDS_CI_AdministratorTel"]));
            commands.Include(SaveElementValue(recordID, "MDS_CI_AdministratorExt", elements["MDS_CI_AdministratorExt"]));
            commands.Include(SaveElementValue(recordID, "MDS_CI_AdministratorEmail", elements["MDS_CI_AdministratorEmail"]));
            commands.Include(SaveElementValue(recordID, "MDS_CI_AdministratorAuto", elements["MDS_CI_AdministratorAuto"]));

            // The whole 76-command batch, 38 deletes followed by 38 inserts, goes to the data
            // access singleton in one call. How failures part-way through are handled depends on
            // ExecuteStatements.
            cDataAccess.GetInstance().ExecuteStatements(commands);
        }

        /// <summary>
        /// Builds, but does not run, a command that removes every INST_Elements row matching this
        /// record and key. Older duplicate rows for that key are cleared as well, not just one.
        /// </summary>
        private static ICommand DeleteElementValue(long recordID, string key)
        {
            // Uses the T-SQL form of DELETE without FROM. The record ID and key are bound as
            // parameters rather than concatenated into the text.
            cCommand delete = new cCommand(eCommandType.TextStatement, " delete INST_Elements where RecordID = @rID and KeyCode = @kc ", "");
            // Size 0 is given for the Int64 record ID because it is a fixed-width type.
            delete.Parameters.Include(new cParameter("@rID", DbType.Int64, 0, recordID));
            // Key codes are bound as strings of size 50; the longest key used here,
            // MDS_CI_RAICoordinatorEmail1, has 27 characters.
            delete.Parameters.Include(new cParameter("@kc", DbType.String, 50, key));

            return delete;
        }

        /// <summary>
        /// Builds, but does not run, a command that inserts one row holding the record ID, key code
        /// and value. It does not check for an existing row, so it depends on the matching delete
        /// being queued before it.
        /// </summary>
        private static ICommand SaveElementValue(long recordID, string key, string value)
        {
            // Column order in the insert matches the parameter names: RecordID gets @rID, KeyCode
            // gets @kc and KeyValue gets @kv.
            cCommand insert = new cCommand(eCommandType.TextStatement, " insert into INST_Elements (RecordID, KeyCode, KeyValue) values (@rID, @kc, @kv) ", "");
            insert.Parameters.Include(new cParameter("@rID", DbType.Int64, 0, recordID));
            // Uses the same names, types and sizes as the delete command's parameters, so both
            // commands match rows on the same record ID and key.
            insert.Parameters.Include(new cParameter("@kc", DbType.String, 50, key));
            // The value parameter is declared with the length of the value itself, so a value
            // longer than the key size is passed whole.
            insert.Parameters.Include(new cParameter("@kv", DbType.String, value == null ? 0 : value.Length, value));

            // The caller includes the returned command in its list; creating it has no effect on
            // the database by itself.
            return insert;
        }
    }
}
