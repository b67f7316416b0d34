/*
 * Replaces the stored institution file elements of one record. For each key in a fixed set, it
 * queues a delete of the INST_Elements row matching that RecordID and KeyCode. It then queues an
 * insert of the value that the elements collection holds under the same key. All deletes are
 * queued before any insert, so a key that already had a row ends up with the new one instead of
 * gaining a second. Nothing reaches the database until the whole command list goes to cDataAccess
 * in one ExecuteStatements call at the end of Execute.
 */
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs;

internal static class cFC_SaveInstitutionElements
{
    /// <summary>
    /// RecordID is read once from elements and scopes every delete and insert, so only that
    /// record's rows are touched.
    /// </summary>
    public static void Execute(cFC_InstitutionFileElements elements)
    {
        var recordID = elements.RecordID;

        // Commands are only collected here; the database is untouched until ExecuteStatements at
        // the end of this method.
        ICommands myCommands = new cCommands();

        // A key added to the save list below but not to this delete list would gain an extra row
        // on each save, since the insert does not check for an existing one.
        myCommands.Include(DeleteElementValue(recordID, "DFI_ReportingFacilityProvince"));
        myCommands.Include(DeleteElementValue(recordID, "DFI_eCHAPDADDaySurgeryInstitutionNumber"));
        // FiscalYear is the only key without the DFI_ prefix; it is deleted and saved under that
        // exact name.
        myCommands.Include(DeleteElementValue(recordID, "FiscalYear"));
        myCommands.Include(DeleteElementValue(recordID, "DFI_SiteStreetAddress1"));
        myCommands.Include(DeleteElementValue(recordID, "DFI_SiteStreetAddress2"));
        myCommands.Include(DeleteElementValue(recordID, "DFI_SiteCity"));
        myCommands.Include(DeleteElementValue(recordID, "DFI_SiteProvince"));
        myCommands.Include(DeleteElementValue(recordID, "DFI_SitePostalCode"));
        myCommands.Include(DeleteElementValue(recordID, "DFI_MailingStreetAddress1"));
        myCommands.Include(DeleteElementValue(recordID, "DFI_MailingStreetAddress2"));
        myCommands.Include(DeleteElementValue(recordID, "DFI_MailingCity"));
        myCommands.Include(DeleteElementValue(recordID, "DFI_Mailingprovince"));
        myCommands.Include(DeleteElementValue(recordID, "DFI_MailingPostalCode"));
        myCommands.Include(DeleteElementValue(recordID, "DFI_PrimaryContactName"));
        myCommands.Include(DeleteElementValue(recordID, "DFI_PrimaryContactPhoneNumber"));
        myCommands.Include(DeleteElementValue(recordID, "DFI_PrimaryContactPhoneExtension"));
        myCommands.Include(DeleteElementValue(recordID, "DFI_PrimaryContactEmailAddress"));
        myCommands.Include(DeleteElementValue(recordID, "DFI_SecondaryContactName"));
        myCommands.Include(DeleteElementValue(recordID, "DFI_SecondaryContactPhoneNumber"));
        myCommands.Include(DeleteElementValue(recordID, "DFI_SecondaryContactPhoneExtension"));
        myCommands.Include(DeleteElementValue(recordID, "DFI_SecondaryContactEmailAddress"));
        myCommands.Include(DeleteElementValue(recordID, "DFI_BedSize"));
        myCommands.Include(DeleteElementValue(recordID, "DFI_FrenchEditFlag"));
        myCommands.Include(DeleteElementValue(recordID, "DFI_ECHAPPeerGroup"));
        myCommands.Include(DeleteElementValue(recordID, "DFI_NACRSDSIndicator"));


        // Each value is read from elements by the same key string used for KeyCode; a null value
        // is still inserted, with a parameter size of 0.
        myCommands.Include(SaveElementValue(recordID, "DFI_ReportingFacilityProvince",
            elements["DFI_ReportingFacilityProvince"]));
        myCommands.Include(SaveElementValue(recordID, "DFI_eCHAPDADDaySurgeryInstitutionNumber",
            elements["DFI_eCHAPDADDaySurgeryInstitutionNumber"]));
        myCommands.Include(SaveElementValue(recordID, "FiscalYear",
            elements["FiscalYear"]));
        myCommands.Include(SaveElementValue(recordID, "DFI_SiteStreetAddress1",
            elements["DFI_SiteStreetAddress1"]));
        myCommands.Include(SaveElementValue(recordID, "DFI_SiteStreetAddress2",
            elements["DFI_SiteStreetAddress2"]));
        myCommands.Include(SaveElementValue(recordID, "DFI_SiteCity",
            elements["DFI_SiteCity"]));
        myCommands.Include(SaveElementValue(recordID, "DFI_SiteProvince",
            elements["DFI_SiteProvince"]));
        myCommands.Include(SaveElementValue(recordID, "DFI_SitePostalCode",
            elements["DFI_SitePostalCode"]));
        myCommands.Include(SaveElementValue(recordID, "DFI_MailingStreetAddress1",
            elements["DFI_MailingStreetAddress1"]));
        myCommands.Include(SaveElementValue(recordID, "DFI_MailingStreetAddress2",
            elements["DFI_MailingStreetAddress2"]));
        myCommands.Include(SaveElementValue(recordID, "DFI_MailingCity",
            elements["DFI_MailingCity"]));
        myCommands.Include(SaveElementValue(recordID, "DFI_Mailingprovince",
            elements["DFI_Mailingprovince"]));
        myCommands.Include(SaveElementValue(recordID, "DFI_MailingPostalCode",
            elements["DFI_MailingPostalCode"]));
        myCommands.Include(SaveElementValue(recordID, "DFI_PrimaryContactName",
            elements["DFI_PrimaryContactName"]));
        myCommands.Include(SaveElementValue(recordID, "DFI_PrimaryContactPhoneNumber",
            elements["DFI_PrimaryContactPhoneNumber"]));
        myCommands.Include(SaveElementValue(recordID, "DFI_PrimaryContactPhoneExtension",
            elements["DFI_PrimaryContactPhoneExtension"]));
        myCommands.Include(SaveElementValue(recordID, "DFI_PrimaryContactEmailAddress",
            elements["DFI_PrimaryContactEmailAddress"]));
        myCommands.Include(SaveElementValue(recordID, "DFI_SecondaryContactName",
            elements["DFI_SecondaryContactName"]));
        myCommands.Include(SaveElementValue(recordID, "DFI_SecondaryContactPhoneNumber",
            elements["DFI_SecondaryContactPhoneNumber"]));
        myCommands.Include(SaveElementValue(recordID, "DFI_SecondaryContactPhoneExtension",
            elements["DFI_SecondaryContactPhoneExtension"]));
        myCommands.Include(SaveElementValue(recordID, "DFI_SecondaryContactEmailAddress",
            elements["DFI_SecondaryContactEmailAddress"]));
        myCommands.Include(SaveElementValue(recordID, "DFI_BedSize",
            elements["DFI_BedSize"]));
        myCommands.Include(SaveElementValue(recordID, "DFI_FrenchEditFlag",
            elements["DFI_FrenchEditFlag"]));
        myCommands.Include(SaveElementValue(recordID, "DFI_ECHAPPeerGroup",
            elements["DFI_ECHAPPeerGroup"]));
        myCommands.Include(SaveElementValue(recordID, "DFI_NACRSDSIndicator",
            elements["DFI_NACRSDSIndicator"]));

        // One call submits the entire list of deletes and inserts queued above.
        cDataAccess.GetInstance().ExecuteStatements(myCommands);
    }


    /// <summary>
    /// Builds a parameterized delete of the rows matching both the record and the key, without
    /// running it; the Int64 parameter gets size 0 while the key is declared as a 50-character
    /// string.
    /// </summary>
    private static ICommand DeleteElementValue(long recordID, string key)
    {
        var command = new cCommand(eCommandType.TextStatement, " delete INST_Elements where RecordID = @rID and KeyCode = @kc ", "");
        command.Parameters.Include(new cParameter("@rID", DbType.Int64, 0, recordID));
        command.Parameters.Include(new cParameter("@kc", DbType.String, 50, key));

        return command;
    }

    /// <summary>
    /// Inserts one key/value pair. The key is declared as a string of size 50, the value with its own length.
    /// </summary>
    private static ICommand SaveElementValue(long recordID, string key, string value)
    {
        var command = new cCommand(eCommandType.TextStatement,
            " insert into INST_Elements (RecordID, KeyCode, KeyValue) values (@rID, @kc, @kv) ", "");
        command.Parameters.Include(new cParameter("@rID", DbType.Int64, 0, recordID));
        command.Parameters.Include(new cParameter("@kc", DbType.String, 50, key));
        // The size follows the value's length, so "Toronto" gives 7, and a null value gets size 0
        // instead of reading Length on null.
        command.Parameters.Include(new cParameter("@kv", DbType.String, value == null ? 0 : value.Length, value));

        return command;
    }
}
