/*
 * Replaces the stored institution elements of one record in the INST_Elements table. Execute
 * queues a delete for each of 24 element keys for the given record ID, then an insert for each of
 * the same keys, taking its value from the maintenance elements collection. DeleteElementValue and
 * SaveElementValue only build SQL text commands and never touch the database themselves. The whole
 * batch goes to the data access singleton in one ExecuteStatements call, so the only shared state
 * is the command list that Execute fills in order.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs {

    /// <summary>
    /// A static helper with no fields, so every call depends only on its arguments and on the data
    /// access singleton.
    /// </summary>
    static class cSaveInstitutionElementsNACRS {

        /// <summary>
        /// Works as a delete-then-insert replace rather than an update. Each key ends with one
        /// freshly inserted row, whether or not a row existed before.
        /// </summary>
        static public void Execute(IMaintenanceElements maintenanceElements, long recordID) {
            // Collects every statement in the order Include is called. Nothing runs until
            // ExecuteStatements at the end of this method.
            ICommands commands = new cCommands();

            // All deletes are queued before any insert. Both key lists must name the same keys: a
            // key only deleted here loses its stored value, and a key only inserted would add
            // another row on each save.
            commands.Include(DeleteElementValue(recordID, "NFI_ReportingFacilityProvince"));
            commands.Include(DeleteElementValue(recordID, "NFI_ReportingFacilityAcuteCareNumber"));
            commands.Include(DeleteElementValue(recordID, "FiscalYear"));
            commands.Include(DeleteElementValue(recordID, "NFI_FacilityName"));
            commands.Include(DeleteElementValue(recordID, "NFI_FacilitySiteName"));
            commands.Include(DeleteElementValue(recordID, "NFI_Street"));
            commands.Include(DeleteElementValue(recordID, "NFI_City"));
            commands.Include(DeleteElementValue(recordID, "NFI_PostalCode"));
            commands.Include(DeleteElementValue(recordID, "NFI_AmbulatoryCare1stContactName"));
            commands.Include(DeleteElementValue(recordID, "NFI_AmbulatoryCare1stContactTelephoneNumber"));
            commands.Include(DeleteElementValue(recordID, "NFI_AmbulatoryCare1stContactExtensionNumber"));
            commands.Include(DeleteElementValue(recordID, "NFI_AmbulatoryCare1stContactEmailAddress"));
            commands.Include(DeleteElementValue(recordID, "NFI_AmbulatoryCare2ndContactName"));
            commands.Include(DeleteElementValue(recordID, "NFI_AmbulatoryCare2ndContactTelephoneNumber"));
            commands.Include(DeleteElementValue(recordID, "NFI_AmbulatoryCare2ndContactExtensionNumber"));
            commands.Include(DeleteElementValue(recordID, "NFI_AmbulatoryCare2ndContactEmailAddress"));
            commands.Include(DeleteElementValue(recordID, "NFI_AmbulatoryCareFaxNumber"));
            commands.Include(DeleteElementValue(recordID, "NFI_EmergencyFlag"));
            commands.Include(DeleteElementValue(recordID, "NFI_SurgicalDayNightCareFlag"));
            commands.Include(DeleteElementValue(recordID, "NFI_OncologyFlag"));
            commands.Include(DeleteElementValue(recordID, "NFI_RenalDialysisFlag"));
            commands.Include(DeleteElementValue(recordID, "NFI_CardiacCatheterizationFlag"));
            commands.Include(DeleteElementValue(recordID, "NFI_ReportingLevelCode"));
            commands.Include(DeleteElementValue(recordID, "NFI_OtherAmbulatoryCareFlag"));

            // Each value is read through the collection's string indexer with the same key used
            // for the delete and for the insert, so a misspelled key would differ in all three
            // places at once.
            commands.Include(SaveElementValue(recordID, "NFI_ReportingFacilityProvince", maintenanceElements["NFI_ReportingFacilityProvince"]));
            commands.Include(SaveElementValue(recordID, "NFI_ReportingFacilityAcuteCareNumber", maintenanceElements["NFI_ReportingFacilityAcuteCareNumber"]));
            commands.Include(SaveElementValue(recordID, "FiscalYear", maintenanceElements["FiscalYear"]));
            commands.Include(SaveElementValue(recordID, "NFI_FacilityName", maintenanceElements["NFI_FacilityName"]));
            commands.Include(SaveElementValue(recordID, "NFI_FacilitySiteName", maintenanceElements["NFI_FacilitySiteName"]));
            commands.Include(SaveElementValue(recordID, "NFI_Street", maintenanceElements["NFI_Street"]));
            commands.Include(SaveElementValue(recordID, "NFI_City", maintenanceElements["NFI_City"]));
            commands.Include(SaveElementValue(recordID, "NFI_PostalCode", maintenanceElements["NFI_PostalCode"]));
            commands.Include(SaveElementValue(recordID, "NFI_AmbulatoryCare1stContactName", maintenanceElements["NFI_AmbulatoryCare1stContactName"]));
            commands.Include(SaveElementValue(recordID, "NFI_AmbulatoryCare1stContactTelephoneNumber", maintenanceElements["NFI_AmbulatoryCare1stContactTelephoneNumber"]));
            commands.Include(SaveElementValue(recordID, "NFI_AmbulatoryCare1stContactExtensionNumber", maintenanceElements["NFI_AmbulatoryCare1stContactExtensionNumber"]));
            commands.Include(SaveElementValue(recordID, "NFI_AmbulatoryCare1stContactEmailAddress", maintenanceElements["NFI_AmbulatoryCare1stContactEmailAddress"]));
            commands.Include(SaveElementValue(recordID, "NFI_AmbulatoryCare2ndContactName", maintenanceElements["NFI_AmbulatoryCare2ndContactName"]));
            commands.Include(SaveElementValue(recordID, "NFI_AmbulatoryCare2ndContactTelephoneNumber", maintenanceElements["NFI_AmbulatoryCare2ndContactTelephoneNumber"]));
            commands.Include(SaveElementValue(recordID, "NFI_AmbulatoryCare2ndContactExtensionNumber", maintenanceElements["NFI_AmbulatoryCare2ndContactExtensionNumber"]));
            commands.Include(SaveElementValue(recordID, "NFI_AmbulatoryCare2ndContactEmailAddress", maintenanceElements["NFI_AmbulatoryCare2ndContactEmailAddress"]));
            commands.Include(SaveElementValue(recordID, "NFI_AmbulatoryCareFaxNumber", maintenanceElements["NFI_AmbulatoryCareFaxNumber"]));
            commands.Include(SaveElementValue(recordID, "NFI_EmergencyFlag", maintenanceElements["NFI_EmergencyFlag"]));
            commands.Include(SaveElementValue(recordID, "NFI_SurgicalDayNightCareFlag", maintenanceElements["NFI_SurgicalDayNightCareFlag"]));
            commands.Include(SaveElementValue(recordID, "NFI_OncologyFlag", maintenanceElements["NFI_OncologyFlag"]));
            commands.Include(SaveElementValue(recordID, "NFI_RenalDialysisFlag", maintenanceElements["NFI_RenalDialysisFlag"]));
            commands.Include(SaveElementValue(recordID, "NFI_CardiacCatheterizationFlag", maintenanceElements["NFI_CardiacCatheterizationFlag"]));
            commands.Include(SaveElementValue(recordID, "NFI_ReportingLevelCode", maintenanceElements["NFI_ReportingLevelCode"]));
            commands.Include(SaveElementValue(recordID, "NFI_OtherAmbulatoryCareFlag", maintenanceElements["NFI_OtherAmbulatoryCareFlag"]));

            // Sends the whole queued batch of 24 deletes and 24 inserts through one call to the
            // shared data access instance.
            DataAccess.cDataAccess.GetInstance().ExecuteStatements(commands);
        }
        /// <summary>
        /// Builds a delete for one key of one record. With recordID 42 and key "NFI_City" the text
        /// is "delete INST_Elements where [RecordID] = 42 and [KeyCode] = " followed by whatever
        /// FormatVarchar returns for "NFI_City".
        /// </summary>
        static private ICommand DeleteElementValue(long recordID, string key) {
            System.Text.StringBuilder updateSB = new System.Text.StringBuilder();
            updateSB.Append("delete INST_Elements where [RecordID] = ");
            // The long record ID is appended as a bare number without quoting, so the filter
            // matches [RecordID] as a numeric value.
            updateSB.Append(recordID);
            updateSB.Append(" and [KeyCode] = ");
            updateSB.Append(Common.cCommonMethods.FormatVarchar(key));

            // Returns the statement wrapped as a text-statement command so that Execute can queue
            // it for the later batch run.
            return new cCommand(ClassInterfaces.eCommandType.TextStatement, updateSB.ToString(), "");
        }

        /// <summary>
        /// Builds an insert of one key/value row for a record. Unlike the delete, the record ID,
        /// key and value are separated by commas inside a values list.
        /// </summary>
        static private ICommand SaveElementValue(long recordID, string key, string value) {
            System.Text.StringBuilder InsertSB = new System.Text.StringBuilder();
            InsertSB.Append("insert into INST_Elements ([RecordID], [KeyCode], [KeyValue]) values (");
            InsertSB.Append(recordID);
            InsertSB.Append(",");
            InsertSB.Append(Common.cCommonMethods.FormatVarchar(key));
            InsertSB.Append(",");
            // The value goes through the same FormatVarchar helper as the key, so both string
            // columns are written in the same formatted way.
            InsertSB.Append(Common.cCommonMethods.FormatVarchar(value));
            InsertSB.Append(")");

            // Returns the insert as a text-statement command, the same command type that
            // DeleteElementValue produces, so both kinds run in one batch.
            return new cCommand(ClassInterfaces.eCommandType.TextStatement, InsertSB.ToString(), "");
        }
    }
}
