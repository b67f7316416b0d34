/*
 * Overwrites the institution element values stored in INST_Elements for one record. Execute first
 * queues a delete for each key code and then an insert for each key, taking the value from
 * maintenanceElements under the same key. The whole list runs with one ExecuteStatements call.
 * Because the deletes come ahead of the inserts, a save replaces any earlier row for a key instead
 * of adding another, provided the statements run in list order. Keys outside these lists are
 * neither deleted nor written, and each listed key is inserted whatever its value.
 */
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Common;

namespace LORLANIX.WinRecs
{
    internal static class cSaveInstitutionElementsCCRS
    {
        /// <summary>
        /// recordID is inlined as a number in every statement and maintenanceElements is only read.
        /// Nothing reaches the database until the final call, because all statements are first
        /// collected in one cCommands list.
        /// </summary>
        public static void Execute(IMaintenanceElements maintenanceElements, long recordID)
        {
            ICommands commands = new cCommands();

            //DeleteCommands
            commands.Include(DeleteElementValue(recordID, "MDS_CI_ReportingFacilityProvince"));
            // A delete is queued for every key whether or not a row exists. A missing key simply
            // affects no rows, so the first save for a record behaves the same as later ones.
            commands.Include(DeleteElementValue(recordID, "FiscalYear"));
            // Each contact slot uses the same set of keys: the name, then Tel, Ext, Email and
            // Auto, with a trailing 1 or 2 for the slot. External contacts add Org, and the
            // administrator has a single slot with no number.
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

            //SaveCommands
            commands.Include(SaveElementValue(recordID, "MDS_CI_ReportingFacilityProvince", maintenanceElements["MDS_CI_ReportingFacilityProvince"]));
            // This list must name the same keys as the delete list. A key that is only inserted
            // gains one more row on every save, and a key that is only deleted is wiped without
            // being rewritten.
            commands.Include(SaveElementValue(recordID, "FiscalYear", maintenanceElements["FiscalYear"]));
            // maintenanceElements is read with the key string exactly as spelled here. A spelling
            // difference between this lookup and the key argument stores a value under a key other
            // than the one it was read from.
            commands.Include(SaveElementValue(recordID, "MDS_CI_InternalContact1", maintenanceElements["MDS_CI_InternalContact1"]));
            commands.Include(SaveElementValue(recordID, "MDS_CI_InternalContactTel1", maintenanceElements["MDS_CI_InternalContactTel1"]));
            commands.Include(SaveElementValue(recordID, "MDS_CI_InternalContactExt1", maintenanceElements["MDS_CI_InternalContactExt1"]));
            commands.Include(SaveElementValue(recordID, "MDS_CI_InternalContactEmail1", maintenanceElements["MDS_CI_InternalContactEmail1"]));
            commands.Include(SaveElementValue(recordID, "MDS_CI_InternalContactAuto1", maintenanceElements["MDS_CI_InternalContactAuto1"]));
            commands.Include(SaveElementValue(recordID, "MDS_CI_InternalContact2", maintenanceElements["MDS_CI_InternalContact2"]));
            commands.Include(SaveElementValue(recordID, "MDS_CI_InternalContactTel2", maintenanceElements["MDS_CI_InternalContactTel2"]));
            commands.Include(SaveElementValue(recordID, "MDS_CI_InternalContactExt2", maintenanceElements["MDS_CI_InternalContactExt2"]));
            commands.Include(SaveElementValue(recordID, "MDS_CI_InternalContactEmail2", maintenanceElements["MDS_CI_InternalContactEmail2"]));
            commands.Include(SaveElementValue(recordID, "MDS_CI_InternalContactAuto2", maintenanceElements["MDS_CI_InternalContactAuto2"]));
            commands.Include(SaveElementValue(recordID, "MDS_CI_ExternalContact1", maintenanceElements["MDS_CI_ExternalContact1"]));
            commands.Include(SaveElementValue(recordID, "MDS_CI_ExternalContactTel1", maintenanceElements["MDS_CI_ExternalContactTel1"]));
            commands.Include(SaveElementValue(recordID, "MDS_CI_ExternalContactExt1", maintenanceElements["MDS_CI_ExternalContactExt1"]));
            commands.Include(SaveElementValue(recordID, "MDS_CI_ExternalContactEmail1", maintenanceElements["MDS_CI_ExternalContactEmail1"]));
            commands.Include(SaveElementValue(recordID, "MDS_CI_ExternalContactAuto1", maintenanceElements["MDS_CI_ExternalContactAuto1"]));
            commands.Include(SaveElementValue(recordID, "MDS_CI_ExternalContactOrg1", maintenanceElements["MDS_CI_ExternalContactOrg1"]));
            commands.Include(SaveElementValue(recordID, "MDS_CI_ExternalContact2", maintenanceElements["MDS_CI_ExternalContact2"]));
            commands.Include(SaveElementValue(recordID, "MDS_CI_ExternalContactTel2", maintenanceElements["MDS_CI_ExternalContactTel2"]));
            commands.Include(SaveElementValue(recordID, "MDS_CI_ExternalContactExt2", maintenanceElements["MDS_CI_ExternalContactExt2"]));
            commands.Include(SaveElementValue(recordID, "MDS_CI_ExternalContactEmail2", maintenanceElements["MDS_CI_ExternalContactEmail2"]));
            commands.Include(SaveElementValue(recordID, "MDS_CI_ExternalContactAuto2", maintenanceElements["MDS_CI_ExternalContactAuto2"]));
            commands.Include(SaveElementValue(recordID, "MDS_CI_ExternalContactOrg2", maintenanceElements["MDS_CI_ExternalContactOrg2"]));
            commands.Include(SaveElementValue(recordID, "MDS_CI_RAICoordinator1", maintenanceElements["MDS_CI_RAICoordinator1"]));
            commands.Include(SaveElementValue(recordID, "MDS_CI_RAICoordinatorTel1", maintenanceElements["MDS_CI_RAICoordinatorTel1"]));
            commands.Include(SaveElementValue(recordID, "MDS_CI_RAICoordinatorExt1", maintenanceElements["MDS_CI_RAICoordinatorExt1"]));
            commands.Include(SaveElementValue(recordID, "MDS_CI_RAICoordinatorEmail1", maintenanceElements["MDS_CI_RAICoordinatorEmail1"]));
            commands.Include(SaveElementValue(recordID, "MDS_CI_RAICoordinatorAuto1", maintenanceElements["MDS_CI_RAICoordinatorAuto1"]));
            commands.Include(SaveElementValue(recordID, "MDS_CI_RAICoordinator2", maintenanceElements["MDS_CI_RAICoordinator2"]));
            commands.Include(SaveElementValue(recordID, "MDS_CI_RAICoordinatorTel2", maintenanceElements["MDS_CI_RAICoordinatorTel2"]));
            commands.Include(SaveElementValue(recordID, "MDS_CI_RAICoordinatorExt2", maintenanceElements["MDS_CI_RAICoordinatorExt2"]));
            commands.Include(SaveElementValue(recordID, "MDS_CI_RAICoordinatorEmail2", maintenanceElements["MDS_CI_RAICoordinatorEmail2"]));
            commands.Include(SaveElementValue(recordID, "MDS_CI_RAICoordinatorAuto2", maintenanceElements["MDS_CI_RAICoordinatorAuto2"]));
            commands.Include(SaveElementValue(recordID, "MDS_CI_Administrator", maintenanceElements["MDS_CI_Administrator"]));
            commands.Include(SaveElementValue(recordID, "MDS_CI_AdministratorTel", maintenanceElements["MDS_CI_AdministratorTel"]));
            commands.Include(SaveElementValue(recordID, "MDS_CI_AdministratorExt", maintenanceElements["MDS_CI_AdministratorExt"]));
            commands.Include(SaveElementValue(recordID, "MDS_CI_AdministratorEmail", maintenanceElements["MDS_CI_AdministratorEmail"]));
            commands.Include(SaveElementValue(recordID, "MDS_CI_AdministratorAuto", maintenanceElements["MDS_CI_AdministratorAuto"]));

            // Runs 78 statements, 39 deletes followed by 39 inserts; this method does not catch a
            // failure raised part way through.
            cDataAccess.GetInstance().ExecuteStatements(commands); 
        }

        /// <summary>
        /// Builds one delete for a single record and key. recordID is a long, so it goes in as a
        /// plain number, while the key is passed through FormatVarchar. Example: recordID 1507 and
        /// key FiscalYear give a statement that deletes rows whose RecordID is 1507 and whose
        /// KeyCode is the formatted FiscalYear.
        /// </summary>
        private static ICommand DeleteElementValue(long recordID, string key)
        {
            StringBuilder statement = new StringBuilder();

            statement.Append("delete INST_Elements where [RecordID] = " + recordID + " and [KeyCode] = " + cCommonMethods.FormatVarchar(key));

            return new cCommand(eCommandType.TextStatement, statement.ToString(), "");
        }

        /// <summary>
        /// Builds one insert for a record, key and value, with the key and the value both passed
        /// through FormatVarchar. Example: recordID 1507, key FiscalYear and value X insert one row
        /// with RecordID 1507, KeyCode FiscalYear and KeyValue X.
        /// </summary>
        private static ICommand SaveElementValue(long recordID, string key, string value)
        {
            StringBuilder statement = new StringBuilder();

            // The values follow the column list in order: RecordID, KeyCode, then KeyValue.
            statement.Append("insert into INST_Elements ([RecordID], [KeyCode], [KeyValue]) values (" + recordID + "," + cCommonMethods.FormatVarchar(key) + "," + cCommonMethods.FormatVarchar(value) + ")");

            return new cCommand(eCommandType.TextStatement, statement.ToString(), "");
        }
    }
}
