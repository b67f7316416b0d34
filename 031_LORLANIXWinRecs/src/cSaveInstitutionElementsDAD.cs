/*
 * Replaces the stored values of a fixed set of twenty-five institution elements for one record.
 * Execute queues a delete for every key first and then an insert for every key. Each new value is
 * read from the element collection by the same key string. The whole batch goes through one
 * ExecuteStatements call. Keys outside this list are neither deleted nor written, so other
 * INST_Elements rows for the record stay as they are and cBuildInstitutionElements still loads
 * them.
 */
using LORLANIX.ClassInterfaces;
using System.Text;
using LORLANIX.DataAccess;
using LORLANIX.Common;

namespace LORLANIX.WinRecs
{
    internal static class cSaveInstitutionElementsDAD
    {
        /// <summary>
        /// recordID selects which INST_Elements rows are replaced. Each of the twenty-five keys
        /// below is read from the collection, so the collection's behaviour for a key it lacks
        /// decides what value gets stored.
        /// </summary>
        public static void Execute(IMaintenanceElements maintenanceElements, long recordID)
        {
            // All fifty statements go into one command list and are sent together by the single
            // ExecuteStatements call at the end.
            ICommands commands = new cCommands();

            // Deletes come before inserts in the list. If the inserts came first and the list ran
            // in order, each delete would remove the row just inserted. Deleting first also leaves
            // one row per key after each save instead of adding a duplicate.
            commands.Include(DeleteElementValue(recordID,"DFI_ReportingFacilityProvince"));
            commands.Include(DeleteElementValue(recordID,"DFI_eCHAPDADDaySurgeryInstitutionNumber"));
            commands.Include(DeleteElementValue(recordID,"FiscalYear"));
            commands.Include(DeleteElementValue(recordID,"DFI_SiteStreetAddress1"));
            commands.Include(DeleteElementValue(recordID,"DFI_SiteStreetAddress2"));
            commands.Include(DeleteElementValue(recordID,"DFI_SiteCity"));
            commands.Include(DeleteElementValue(recordID,"DFI_SiteProvince"));
            commands.Include(DeleteElementValue(recordID,"DFI_SitePostalCode"));
            commands.Include(DeleteElementValue(recordID,"DFI_MailingStreetAddress1"));
            commands.Include(DeleteElementValue(recordID,"DFI_MailingStreetAddress2"));
            commands.Include(DeleteElementValue(recordID,"DFI_MailingCity"));
            // The lowercase p in DFI_Mailingprovince is used as written here, in the insert and in
            // the collection lookup. Changing one spelling without the others would leave an old
            // row behind or read a different element.
            commands.Include(DeleteElementValue(recordID,"DFI_Mailingprovince"));
            commands.Include(DeleteElementValue(recordID,"DFI_MailingPostalCode"));
            commands.Include(DeleteElementValue(recordID,"DFI_PrimaryContactName"));
            commands.Include(DeleteElementValue(recordID,"DFI_PrimaryContactPhoneNumber"));
            commands.Include(DeleteElementValue(recordID,"DFI_PrimaryContactPhoneExtension"));
            commands.Include(DeleteElementValue(recordID,"DFI_PrimaryContactEmailAddress"));
            commands.Include(DeleteElementValue(recordID,"DFI_SecondaryContactName"));
            commands.Include(DeleteElementValue(recordID,"DFI_SecondaryContactPhoneNumber"));
            commands.Include(DeleteElementValue(recordID,"DFI_SecondaryContactPhoneExtension"));
            commands.Include(DeleteElementValue(recordID,"DFI_SecondaryContactEmailAddress"));
            commands.Include(DeleteElementValue(recordID,"DFI_BedSize"));
            commands.Include(DeleteElementValue(recordID,"DFI_FrenchEditFlag"));
            commands.Include(DeleteElementValue(recordID,"DFI_ECHAPPeerGroup"));
            commands.Include(DeleteElementValue(recordID,"DFI_NACRSDSIndicator"));

            // Each insert uses one key string twice, as the KeyCode and as the collection index. A
            // new element therefore needs a delete above and an insert here with the same
            // spelling.
            commands.Include(SaveElementValue(recordID, "DFI_ReportingFacilityProvince", maintenanceElements["DFI_ReportingFacilityProvince"]));
            commands.Include(SaveElementValue(recordID, "DFI_eCHAPDADDaySurgeryInstitutionNumber", maintenanceElements["DFI_eCHAPDADDaySurgeryInstitutionNumber"]));
            commands.Include(SaveElementValue(recordID, "FiscalYear", maintenanceElements["FiscalYear"]));
            commands.Include(SaveElementValue(recordID, "DFI_SiteStreetAddress1", maintenanceElements["DFI_SiteStreetAddress1"]));
            commands.Include(SaveElementValue(recordID, "DFI_SiteStreetAddress2", maintenanceElements["DFI_SiteStreetAddress2"]));
            commands.Include(SaveElementValue(recordID, "DFI_SiteCity", maintenanceElements["DFI_SiteCity"]));
            commands.Include(SaveElementValue(recordID, "DFI_SiteProvince", maintenanceElements["DFI_SiteProvince"]));
            commands.Include(SaveElementValue(recordID, "DFI_SitePostalCode", maintenanceElements["DFI_SitePostalCode"]));
            commands.Include(SaveElementValue(recordID, "DFI_MailingStreetAddress1", maintenanceElements["DFI_MailingStreetAddress1"]));
            commands.Include(SaveElementValue(recordID, "DFI_MailingStreetAddress2", maintenanceElements["DFI_MailingStreetAddress2"]));
            commands.Include(SaveElementValue(recordID, "DFI_MailingCity", maintenanceElements["DFI_MailingCity"]));
            commands.Include(SaveElementValue(recordID, "DFI_Mailingprovince", maintenanceElements["DFI_Mailingprovince"]));
            commands.Include(SaveElementValue(recordID, "DFI_MailingPostalCode", maintenanceElements["DFI_MailingPostalCode"]));
            commands.Include(SaveElementValue(recordID, "DFI_PrimaryContactName", maintenanceElements["DFI_PrimaryContactName"]));
            commands.Include(SaveElementValue(recordID, "DFI_PrimaryContactPhoneNumber", maintenanceElements["DFI_PrimaryContactPhoneNumber"]));
            commands.Include(SaveElementValue(recordID, "DFI_PrimaryContactPhoneExtension", maintenanceElements["DFI_PrimaryContactPhoneExtension"]));
            commands.Include(SaveElementValue(recordID, "DFI_PrimaryContactEmailAddress", maintenanceElements["DFI_PrimaryContactEmailAddress"]));
            commands.Include(SaveElementValue(recordID, "DFI_SecondaryContactName", maintenanceElements["DFI_SecondaryContactName"]));
            commands.Include(SaveElementValue(recordID, "DFI_SecondaryContactPhoneNumber", maintenanceElements["DFI_SecondaryContactPhoneNumber"]));
            commands.Include(SaveElementValue(recordID, "DFI_SecondaryContactPhoneExtension", maintenanceElements["DFI_SecondaryContactPhoneExtension"]));
            commands.Include(SaveElementValue(recordID, "DFI_SecondaryContactEmailAddress", maintenanceElements["DFI_SecondaryContactEmailAddress"]));
            commands.Include(SaveElementValue(recordID, "DFI_BedSize", maintenanceElements["DFI_BedSize"]));
            commands.Include(SaveElementValue(recordID, "DFI_FrenchEditFlag", maintenanceElements["DFI_FrenchEditFlag"]));
            commands.Include(SaveElementValue(recordID, "DFI_ECHAPPeerGroup", maintenanceElements["DFI_ECHAPPeerGroup"]));
            commands.Include(SaveElementValue(recordID, "DFI_NACRSDSIndicator", maintenanceElements["DFI_NACRSDSIndicator"]));
            // The command list is built in full before anything runs, so no statement reaches the
            // database until this call.
            cDataAccess.GetInstance().ExecuteStatements(commands);
        }
        #region Commands
        /// <summary>
        /// Builds a delete for one key of one record. For recordID 7 and key FiscalYear, the text
        /// is "delete INST_Elements where [RecordID] = 7 and [KeyCode] = " followed by
        /// FormatVarchar's rendering of FiscalYear.
        /// </summary>
        private static ICommand DeleteElementValue(long recordID, string key)
        {
            StringBuilder sqlStatement = new();
            sqlStatement.Append("delete INST_Elements where [RecordID] = ");
            sqlStatement.Append(recordID);
            sqlStatement.Append(" and [KeyCode] = ");
            sqlStatement.Append(cCommonMethods.FormatVarchar(key));
            return new cCommand(eCommandType.TextAdHocQuery, sqlStatement.ToString());
        }
        /// <summary>
        /// Builds the matching insert of one KeyCode and KeyValue row. The record ID is appended as
        /// a bare number, while key and value both go through FormatVarchar, the same form the
        /// delete uses for the key.
        /// </summary>
        private static ICommand SaveElementValue(long recordID, string key, string value)
        {
            StringBuilder sqlStatement = new();
            sqlStatement.Append("insert into INST_Elements ([RecordID], [KeyCode], [KeyValue]) values (");
            sqlStatement.Append(recordID);
            sqlStatement.Append(",");
            sqlStatement.Append(cCommonMethods.FormatVarchar(key));
            sqlStatement.Append(",");
            sqlStatement.Append(cCommonMethods.FormatVarchar(value));
            sqlStatement.Append(")");
            return new cCommand(eCommandType.TextAdHocQuery, sqlStatement.ToString());
        }
        #endregion
    }
}
