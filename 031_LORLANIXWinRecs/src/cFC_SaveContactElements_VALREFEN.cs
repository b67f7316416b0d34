/*
 * Replaces the stored element values of one record in the INST_Elements table with the values held
 * in a cFC_ContactFileElementsVALREFEN object. Execute builds a single command batch: first a
 * delete for each of 30 key codes, then an insert for the same 30 keys, with each value read
 * through the elements indexer. It hands the whole batch to the shared cDataAccess instance in one
 * ExecuteStatements call. DeleteElementValue and SaveElementValue each build one parameterized
 * text statement bound to the record ID and a key code.
 */
using LORLANIX.DataAccess;
using System;
using System.Data;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Holds no state, so every call to Execute works only on the record and values it is given.
    /// </summary>
    static class cFC_SaveContactElements_VALREFEN
    {
        /// <summary>
        /// Writes all 30 keys on every call, whether or not a value changed. A caller must fill the
        /// elements object before the call, because each key is read from it at the moment its
        /// insert is built.
        /// </summary>
        public static void Execute(cFC_ContactFileElementsVALREFEN elements)
        {
            // Every statement in the batch is bound to this one ID, so a single call never touches
            // rows of another record.
            long recordID = elements.RecordID;
            // Collects the statements so that they run together in the one ExecuteStatements call
            // at the end, in the order they are included here.
            ICommands commands = new cCommands();
            // All deletes are included before any insert, so a key that already has a row is
            // cleared before its new row is added. Each key string here must match its twin in the
            // insert block spelling for spelling. Otherwise the delete and the insert address
            // different rows, and the old value stays next to the new one.
            commands.Include(DeleteElementValue(recordID, "FiscalYear"));
            commands.Include(DeleteElementValue(recordID, "VALREFEN_CI_FacilityType"));
            commands.Include(DeleteElementValue(recordID, "VALREFEN_CI_FacilitySizeA"));
            commands.Include(DeleteElementValue(recordID, "VALREFEN_CI_FacilitySizeO"));
            commands.Include(DeleteElementValue(recordID, "VALREFEN_CI_FacilityName"));
            commands.Include(DeleteElementValue(recordID, "VALREFEN_CI_FacilityAdd"));
            commands.Include(DeleteElementValue(recordID, "VALREFEN_CI_FacilityCity"));
            commands.Include(DeleteElementValue(recordID, "VALREFEN_CI_FacilityProv"));
            commands.Include(DeleteElementValue(recordID, "VALREFEN_CI_FacilityPostal"));
            commands.Include(DeleteElementValue(recordID, "VALREFEN_CI_FacilityPhone"));
            commands.Include(DeleteElementValue(recordID, "VALREFEN_CI_FacilityFax"));
            commands.Include(DeleteElementValue(recordID, "VALREFEN_CI_FaciltyCEO"));
            commands.Include(DeleteElementValue(recordID, "VALREFEN_CI_CoordName"));
            commands.Include(DeleteElementValue(recordID, "VALREFEN_CI_CoordPhone"));
            commands.Include(DeleteElementValue(recordID, "VALREFEN_CI_CoordFax"));
            commands.Include(DeleteElementValue(recordID, "VALREFEN_CI_CoordEmail"));
            commands.Include(DeleteElementValue(recordID, "VALREFEN_CI_PrimName"));
            commands.Include(DeleteElementValue(recordID, "VALREFEN_CI_PrimPhone"));
            commands.Include(DeleteElementValue(recordID, "VALREFEN_CI_PrimFax"));
            commands.Include(DeleteElementValue(recordID, "VALREFEN_CI_PrimEmail"));
            commands.Include(DeleteElementValue(recordID, "VALREFEN_CI_RegionName"));
            commands.Include(DeleteElementValue(recordID, "VALREFEN_CI_RegionCEO"));
            commands.Include(DeleteElementValue(recordID, "VALREFEN_CI_FacilityExt"));
            commands.Include(DeleteElementValue(recordID, "VALREFEN_CI_CoordExt"));
            commands.Include(DeleteElementValue(recordID, "VALREFEN_CI_PrimExt"));
            commands.Include(DeleteElementValue(recordID, "VALREFEN_CI_SecondName"));
            commands.Include(DeleteElementValue(recordID, "VALREFEN_CI_SecondPhone"));
            commands.Include(DeleteElementValue(recordID, "VALREFEN_CI_SecondFax"));
            commands.Include(DeleteElementValue(recordID, "VALREFEN_CI_SecondEmail"));
            commands.Include(DeleteElementValue(recordID, "VALREFEN_CI_SecondExt"));
            // The inserts pass the indexer's result unchanged, so an element with no value is
            // still inserted, with a null KeyValue parameter.
            commands.Include(SaveElementValue(recordID, "FiscalYear", elements["FiscalYear"]));
            commands.Include(SaveElementValue(recordID, "VALREFEN_CI_FacilityType", elements["VALREFEN_CI_FacilityType"]));
            commands.Include(SaveElementValue(recordID, "VALREFEN_CI_FacilitySizeA", elements["VALREFEN_CI_FacilitySizeA"]));
            commands.Include(SaveElementValue(recordID, "VALREFEN_CI_FacilitySizeO", elements["VALREFEN_CI_FacilitySizeO"]));
            commands.Include(SaveElementValue(recordID, "VALREFEN_CI_FacilityName", elements["VALREFEN_CI_FacilityName"]));
            commands.Include(SaveElementValue(recordID, "VALREFEN_CI_FacilityAdd", elements["VALREFEN_CI_FacilityAdd"]));
            commands.Include(SaveElementValue(recordID, "VALREFEN_CI_FacilityCity", elements["VALREFEN_CI_FacilityCity"]));
            commands.Include(SaveElementValue(recordID, "VALREFEN_CI_FacilityProv", elements["VALREFEN_CI_FacilityProv"]));
            commands.Include(SaveElementValue(recordID, "VALREFEN_CI_FacilityPostal", elements["VALREFEN_CI_FacilityPostal"]));
            commands.Include(SaveElementValue(recordID, "VALREFEN_CI_FacilityPhone", elements["VALREFEN_CI_FacilityPhone"]));
            commands.Include(SaveElementValue(recordID, "VALREFEN_CI_FacilityFax", elements["VALREFEN_CI_FacilityFax"]));
            commands.Include(SaveElementValue(recordID, "VALREFEN_CI_FaciltyCEO", elements["VALREFEN_CI_FaciltyCEO"]));
            commands.Include(SaveElementValue(recordID, "VALREFEN_CI_CoordName", elements["VALREFEN_CI_CoordName"]));
            commands.Include(SaveElementValue(recordID, "VALREFEN_CI_CoordPhone", elements["VALREFEN_CI_CoordPhone"]));
            commands.Include(SaveElementValue(recordID, "VALREFEN_CI_CoordFax", elements["VALREFEN_CI_CoordFax"]));
            commands.Include(SaveElementValue(recordID, "VALREFEN_CI_CoordEmail", elements["VALREFEN_CI_CoordEmail"]));
            commands.Include(SaveElementValue(recordID, "VALREFEN_CI_PrimName", elements["VALREFEN_CI_PrimName"]));
            commands.Include(SaveElementValue(recordID, "VALREFEN_CI_PrimPhone", elements["VALREFEN_CI_PrimPhone"]));
            commands.Include(SaveElementValue(recordID, "VALREFEN_CI_PrimFax", elements["VALREFEN_CI_PrimFax"]));
            commands.Include(SaveElementValue(recordID, "VALREFEN_CI_PrimEmail", elements["VALREFEN_CI_PrimEmail"]));
            commands.Include(SaveElementValue(recordID, "VALREFEN_CI_RegionName", elements["VALREFEN_CI_RegionName"]));
            commands.Include(SaveElementValue(recordID, "VALREFEN_CI_RegionCEO", elements["VALREFEN_CI_RegionCEO"]));
            commands.Include(SaveElementValue(recordID, "VALREFEN_CI_FacilityExt", elements["VALREFEN_CI_FacilityExt"]));
            commands.Include(SaveElementValue(recordID, "VALREFEN_CI_CoordExt", elements["VALREFEN_CI_CoordExt"]));
            commands.Include(SaveElementValue(recordID, "VALREFEN_CI_PrimExt", elements["VALREFEN_CI_PrimExt"]));
            commands.Include(SaveElementValue(recordID, "VALREFEN_CI_SecondName", elements["VALREFEN_CI_SecondName"]));
            commands.Include(SaveElementValue(recordID, "VALREFEN_CI_SecondPhone", elements["VALREFEN_CI_SecondPhone"]));
            commands.Include(SaveElementValue(recordID, "VALREFEN_CI_SecondFax", elements["VALREFEN_CI_SecondFax"]));
            commands.Include(SaveElementValue(recordID, "VALREFEN_CI_SecondEmail", elements["VALREFEN_CI_SecondEmail"]));
            commands.Include(SaveElementValue(recordID, "VALREFEN_CI_SecondExt", elements["VALREFEN_CI_SecondExt"]));
            // No statement reaches the database before this line; everything above only builds
            // commands.
            cDataAccess.GetInstance().ExecuteStatements(commands);
        }

        /// <summary>
        /// Builds, but does not run, a delete that matches on both RecordID and KeyCode. It removes
        /// every row for that pair, so duplicates left from earlier saves go too.
        /// </summary>
        private static ICommand DeleteElementValue(long recordID, string key)
        {
            ICommand command = new cCommand(
                            eCommandType.TextStatement,
                            " delete INST_Elements where RecordID = @rID and KeyCode = @kc ",
                            "");
            // A size of 0 is given for the Int64 ID, whose width is fixed by its type.
            command.Parameters.Include(new cParameter("@rID", DbType.Int64, 0, recordID));
            // Key codes are declared with a size of 50, and every key used in Execute is shorter
            // than that.
            command.Parameters.Include(new cParameter("@kc", DbType.String, 50, key));
            return command;
        }

        /// <summary>
        /// Builds, but does not run, an insert of one key-value row for the record; it has no
        /// duplicate check of its own and depends on the matching delete being run first.
        /// </summary>
        private static ICommand SaveElementValue(long recordID, string key, string value)
        {
            ICommand command = new cCommand(
                eCommandType.TextStatement,
                " insert into INST_Elements (RecordID, KeyCode, KeyValue) values (@rID, @kc, @kv) ",
                "");
            // These are the same two parameters as in the delete, so both statements resolve a key
            // to the same RecordID and KeyCode pair.
            command.Parameters.Include(new cParameter("@rID", DbType.Int64, 0, recordID));
            command.Parameters.Include(new cParameter("@kc", DbType.String, 50, key));
            // The value is declared with its own length, so text longer than the key size is
            // passed whole.
            command.Parameters.Include(new cParameter("@kv", DbType.String, value == null ? 0 : value.Length, value));
            // The caller adds the returned command to its batch; nothing here opens a connection.
            return command;
        }

    }
}
