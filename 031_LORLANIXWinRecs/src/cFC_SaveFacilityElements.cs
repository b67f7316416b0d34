/*
 * Replaces the stored facility elements of one record in the INST_Elements table. Execute takes
 * the record ID from the element collection and queues a delete for each of 24 keys. It then
 * queues an insert for each of the same keys, using the value read from the collection. The whole
 * list goes to the data-access instance in one ExecuteStatements call. DeleteElementValue and
 * SaveElementValue only build parameterized commands, and nothing reaches the database until that
 * final call.
 */
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.ClientInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.FileCreate;
using LORLANIX.Utility;
using LORLANIX.Utils.Logging;


namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Has no fields, and each call to Execute builds its own command list.
    /// </summary>
    internal static class cFC_SaveFacilityElements
    {

        /// <summary>
        /// The collection must supply a RecordID and answer its indexer for each of the 24 keys
        /// below. The record ID scopes every delete and insert, so rows belonging to other records
        /// are left alone.
        /// </summary>
        public static void Execute(cFC_InstitutionFileElements elements)
        {
            // Read once and passed to all 48 commands, so every statement in the batch targets the
            // same record.
            long recordID = elements.RecordID;

            // first delete the inst elements

            ICommands cms = new cCommands();

            // Deletes are queued before the inserts so that, when the statements run in list
            // order, each key ends with the freshly inserted row rather than an added one.
            // Removing a key from this list while keeping its insert could let repeated saves
            // leave several rows for that key.
            cms.Include(DeleteElementValue(recordID, "NFI_ReportingFacilityProvince"));
            cms.Include(DeleteElementValue(recordID, "FiscalYear"));
            cms.Include(DeleteElementValue(recordID, "NFI_ReportingFacilityAcuteCareNumber"));
            cms.Include(DeleteElementValue(recordID, "NFI_FacilityName"));
            cms.Include(DeleteElementValue(recordID, "NFI_FacilitySiteName"));
            cms.Include(DeleteElementValue(recordID, "NFI_Street"));
            cms.Include(DeleteElementValue(recordID, "NFI_City"));
            cms.Include(DeleteElementValue(recordID, "NFI_PostalCode"));

            cms.Include(DeleteElementValue(recordID, "NFI_AmbulatoryCare1stContactName"));
            cms.Include(DeleteElementValue(recordID, "NFI_AmbulatoryCare1stContactTelephoneNumber"));
            cms.Include(DeleteElementValue(recordID, "NFI_AmbulatoryCare1stContactExtensionNumber"));
            cms.Include(DeleteElementValue(recordID, "NFI_AmbulatoryCare1stContactEmailAddress"));

            cms.Include(DeleteElementValue(recordID, "NFI_AmbulatoryCare2ndContactName"));
            cms.Include(DeleteElementValue(recordID, "NFI_AmbulatoryCare2ndContactTelephoneNumber"));
            cms.Include(DeleteElementValue(recordID, "NFI_AmbulatoryCare2ndContactExtensionNumber"));
            cms.Include(DeleteElementValue(recordID, "NFI_AmbulatoryCare2ndContactEmailAddress"));
            cms.Include(DeleteElementValue(recordID, "NFI_AmbulatoryCareFaxNumber"));
            cms.Include(DeleteElementValue(recordID, "NFI_EmergencyFlag"));
            cms.Include(DeleteElementValue(recordID, "NFI_SurgicalDayNightCareFlag"));
            cms.Include(DeleteElementValue(recordID, "NFI_OncologyFlag"));
            cms.Include(DeleteElementValue(recordID, "NFI_RenalDialysisFlag"));
            cms.Include(DeleteElementValue(recordID, "NFI_CardiacCatheterizationFlag"));
            cms.Include(DeleteElementValue(recordID, "NFI_OtherAmbulatoryCareFlag"));
            cms.Include(DeleteElementValue(recordID, "NFI_ReportingLevelCode"));



            // Each insert writes whatever the indexer returns for its key, null included. This
            // list must stay in step with the delete list above, key for key, or a key could be
            // saved without first clearing its old rows.
            cms.Include(SaveElementValue(recordID, "NFI_ReportingFacilityProvince", elements["NFI_ReportingFacilityProvince"]));
            cms.Include(SaveElementValue(recordID, "FiscalYear", elements["FiscalYear"]));
            cms.Include(SaveElementValue(recordID, "NFI_ReportingFacilityAcuteCareNumber", elements["NFI_ReportingFacilityAcuteCareNumber"]));
            cms.Include(SaveElementValue(recordID, "NFI_FacilityName", elements["NFI_FacilityName"]));
            cms.Include(SaveElementValue(recordID, "NFI_FacilitySiteName", elements["NFI_FacilitySiteName"]));
            cms.Include(SaveElementValue(recordID, "NFI_Street", elements["NFI_Street"]));
            cms.Include(SaveElementValue(recordID, "NFI_City", elements["NFI_City"]));
            cms.Include(SaveElementValue(recordID, "NFI_PostalCode", elements["NFI_PostalCode"]));

            cms.Include(SaveElementValue(recordID, "NFI_AmbulatoryCare1stContactName", elements["NFI_AmbulatoryCare1stContactName"]));
            cms.Include(SaveElementValue(recordID, "NFI_AmbulatoryCare1stContactTelephoneNumber", elements["NFI_AmbulatoryCare1stContactTelephoneNumber"]));
            cms.Include(SaveElementValue(recordID, "NFI_AmbulatoryCare1stContactExtensionNumber", elements["NFI_AmbulatoryCare1stContactExtensionNumber"]));
            cms.Include(SaveElementValue(recordID, "NFI_AmbulatoryCare1stContactEmailAddress", elements["NFI_AmbulatoryCare1stContactEmailAddress"]));

            cms.Include(SaveElementValue(recordID, "NFI_AmbulatoryCare2ndContactName", elements["NFI_AmbulatoryCare2ndContactName"]));
            cms.Include(SaveElementValue(recordID, "NFI_AmbulatoryCare2ndContactTelephoneNumber", elements["NFI_AmbulatoryCare2ndContactTelephoneNumber"]));
            cms.Include(SaveElementValue(recordID, "NFI_AmbulatoryCare2ndContactExtensionNumber", elements["NFI_AmbulatoryCare2ndContactExtensionNumber"]));
            cms.Include(SaveElementValue(recordID, "NFI_AmbulatoryCare2ndContactEmailAddress", elements["NFI_AmbulatoryCare2ndContactEmailAddress"]));
            cms.Include(SaveElementValue(recordID, "NFI_AmbulatoryCareFaxNumber", elements["NFI_AmbulatoryCareFaxNumber"]));

            cms.Include(SaveElementValue(recordID, "NFI_EmergencyFlag", elements["NFI_EmergencyFlag"]));
            cms.Include(SaveElementValue(recordID, "NFI_SurgicalDayNightCareFlag", elements["NFI_SurgicalDayNightCareFlag"]));
            cms.Include(SaveElementValue(recordID, "NFI_OncologyFlag", elements["NFI_OncologyFlag"]));
            cms.Include(SaveElementValue(recordID, "NFI_RenalDialysisFlag", elements["NFI_RenalDialysisFlag"]));
            cms.Include(SaveElementValue(recordID, "NFI_CardiacCatheterizationFlag", elements["NFI_CardiacCatheterizationFlag"]));
            cms.Include(SaveElementValue(recordID, "NFI_OtherAmbulatoryCareFlag", elements["NFI_OtherAmbulatoryCareFlag"]));

            cms.Include(SaveElementValue(recordID, "NFI_ReportingLevelCode", elements["NFI_ReportingLevelCode"]));


            // Only here is anything sent to the database: all 48 queued commands go through one
            // ExecuteStatements call. How a failing statement affects the rest is left to the
            // data-access layer.
            IDataAccess da = cDataAccess.GetInstance();
            da.ExecuteStatements(cms);


        }
        private static ICommand DeleteElementValue(long recordID, string key)
        {
            cCommand cm = new cCommand(eCommandType.TextStatement,
            " delete INST_Elements where RecordID = @rID and KeyCode = @kc ",
             "");

            cm.Parameters.Include(new cParameter("@rID", DbType.Int64, 0, recordID));
            cm.Parameters.Include(new cParameter("@kc", DbType.String, 50, key));
            return cm;
        }
        /// <summary>
        /// Builds, without running, an insert of one key and value for the record. SaveElementValue
        /// makes no check for an existing row, so it relies on DeleteElementValue having been
        /// queued earlier for the same key.
        /// </summary>
        private static ICommand SaveElementValue(long recordID, string key,
         string value)
        {
            cCommand cm = new cCommand(eCommandType.TextStatement,
            " insert into INST_Elements (RecordID, KeyCode, KeyValue) values (@rID, @kc, @kv) ",
             "");

            cm.Parameters.Include(new cParameter("@rID", DbType.Int64, 0, recordID));
            cm.Parameters.Include(new cParameter("@kc", DbType.String, 50, key));
            // The parameter size follows the value: "Toronto" gives size 7, and a null value gives
            // size 0 instead of throwing on Length.
            cm.Parameters.Include(new cParameter("@kv", DbType.String, value == null ? 0 : value.Length, value));
            return cm;
        }
    }
}
