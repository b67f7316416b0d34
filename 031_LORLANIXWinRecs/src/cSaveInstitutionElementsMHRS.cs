/*
 * Replaces the stored institution elements for one record. For each of 27 fixed keys, it queues a
 * delete of that record's rows under that key, and later an insert of the value read from
 * maintenanceElements under the same key. All 54 statements then run in one call.
 * DeleteElementValue and SaveElementValue each build one text statement: the record ID goes in as
 * a bare number, and the key and value go through FormatVarchar.
 */
using System.Text;

using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs
{
    internal static class cSaveInstitutionElementsMHRS
    {
        /// <summary>
        /// recordID selects the INST_Elements rows to replace. maintenanceElements is read once per
        /// key, using the key string as the index.
        /// </summary>
        public static void Execute(IMaintenanceElements maintenanceElements, long recordID)
        {
            ICommands commands=new cCommands();

            // The delete list and the insert list below must name the same keys. A key found only
            // in the inserts would add a row beside any old one, and a key found only in the
            // deletes would be removed and never written back.
            commands.Include(DeleteElementValue(recordID, "FiscalYear"));
            commands.Include(DeleteElementValue(recordID, "MHRS_CI_FacilityName"));
            commands.Include(DeleteElementValue(recordID, "MHRS_CI_SiteName"));
            commands.Include(DeleteElementValue(recordID, "MHRS_CI_FacAddressLine1"));
            commands.Include(DeleteElementValue(recordID, "MHRS_CI_FacAddressLine2"));
            commands.Include(DeleteElementValue(recordID, "MHRS_CI_FacCity"));
            commands.Include(DeleteElementValue(recordID, "MHRS_CI_FacProvince"));
            commands.Include(DeleteElementValue(recordID, "MHRS_CI_FacPostal"));
            commands.Include(DeleteElementValue(recordID, "MHRS_CI_NumberBeds"));
            commands.Include(DeleteElementValue(recordID, "MHRS_CI_Ownership"));
            commands.Include(DeleteElementValue(recordID, "MHRS_CI_FacAdmin"));
            commands.Include(DeleteElementValue(recordID, "MHRS_CI_AdminPhone"));
            commands.Include(DeleteElementValue(recordID, "MHRS_CI_AdminExt"));
            commands.Include(DeleteElementValue(recordID, "MHRS_CI_AdminFax"));
            commands.Include(DeleteElementValue(recordID, "MHRS_CI_AdminEmail"));
            commands.Include(DeleteElementValue(recordID, "MHRS_CI_SiteCoord"));
            commands.Include(DeleteElementValue(recordID, "MHRS_CI_SitePhone"));
            commands.Include(DeleteElementValue(recordID, "MHRS_CI_SiteExt"));
            commands.Include(DeleteElementValue(recordID, "MHRS_CI_SiteFax"));
            commands.Include(DeleteElementValue(recordID, "MHRS_CI_SiteEmail"));
            commands.Include(DeleteElementValue(recordID, "MHRS_CI_Database"));
            commands.Include(DeleteElementValue(recordID, "MHRS_CI_DatabasePhone"));
            commands.Include(DeleteElementValue(recordID, "MHRS_CI_DatabaseExt"));
            commands.Include(DeleteElementValue(recordID, "MHRS_CI_DatabaseFax"));
            commands.Include(DeleteElementValue(recordID, "MHRS_CI_DatabaseEmail"));
            commands.Include(DeleteElementValue(recordID, "MHRS_CI_PrefLanguage"));
            commands.Include(DeleteElementValue(recordID, "MHRS_CI_FacilityType"));

            // Each value is read from maintenanceElements with the same string that is stored as
            // KeyCode, so the lookup name and the stored key stay identical. A row is inserted for
            // every key, whatever its value holds.
            commands.Include(SaveElementValue(recordID, "FiscalYear", maintenanceElements["FiscalYear"]));
            commands.Include(SaveElementValue(recordID, "MHRS_CI_FacilityName", maintenanceElements["MHRS_CI_FacilityName"]));
            commands.Include(SaveElementValue(recordID, "MHRS_CI_SiteName", maintenanceElements["MHRS_CI_SiteName"]));
            commands.Include(SaveElementValue(recordID, "MHRS_CI_FacAddressLine1", maintenanceElements["MHRS_CI_FacAddressLine1"]));
            commands.Include(SaveElementValue(recordID, "MHRS_CI_FacAddressLine2", maintenanceElements["MHRS_CI_FacAddressLine2"]));
            commands.Include(SaveElementValue(recordID, "MHRS_CI_FacCity", maintenanceElements["MHRS_CI_FacCity"]));
            commands.Include(SaveElementValue(recordID, "MHRS_CI_FacProvince", maintenanceElements["MHRS_CI_FacProvince"]));
            commands.Include(SaveElementValue(recordID, "MHRS_CI_FacPostal", maintenanceElements["MHRS_CI_FacPostal"]));
            commands.Include(SaveElementValue(recordID, "MHRS_CI_NumberBeds", maintenanceElements["MHRS_CI_NumberBeds"]));
            commands.Include(SaveElementValue(recordID, "MHRS_CI_Ownership", maintenanceElements["MHRS_CI_Ownership"]));
            commands.Include(SaveElementValue(recordID, "MHRS_CI_FacAdmin", maintenanceElements["MHRS_CI_FacAdmin"]));
            commands.Include(SaveElementValue(recordID, "MHRS_CI_AdminPhone", maintenanceElements["MHRS_CI_AdminPhone"]));
            commands.Include(SaveElementValue(recordID, "MHRS_CI_AdminExt", maintenanceElements["MHRS_CI_AdminExt"]));
            commands.Include(SaveElementValue(recordID, "MHRS_CI_AdminFax", maintenanceElements["MHRS_CI_AdminFax"]));
            commands.Include(SaveElementValue(recordID, "MHRS_CI_AdminEmail", maintenanceElements["MHRS_CI_AdminEmail"]));
            commands.Include(SaveElementValue(recordID, "MHRS_CI_SiteCoord", maintenanceElements["MHRS_CI_SiteCoord"]));
            commands.Include(SaveElementValue(recordID, "MHRS_CI_SitePhone", maintenanceElements["MHRS_CI_SitePhone"]));
            commands.Include(SaveElementValue(recordID, "MHRS_CI_SiteExt", maintenanceElements["MHRS_CI_SiteExt"]));
            commands.Include(SaveElementValue(recordID, "MHRS_CI_SiteFax", maintenanceElements["MHRS_CI_SiteFax"]));
            commands.Include(SaveElementValue(recordID, "MHRS_CI_SiteEmail", maintenanceElements["MHRS_CI_SiteEmail"]));
            commands.Include(SaveElementValue(recordID, "MHRS_CI_Database", maintenanceElements["MHRS_CI_Database"]));
            commands.Include(SaveElementValue(recordID, "MHRS_CI_DatabasePhone", maintenanceElements["MHRS_CI_DatabasePhone"]));
            commands.Include(SaveElementValue(recordID, "MHRS_CI_DatabaseExt", maintenanceElements["MHRS_CI_DatabaseExt"]));
            commands.Include(SaveElementValue(recordID, "MHRS_CI_DatabaseFax", maintenanceElements["MHRS_CI_DatabaseFax"]));
            commands.Include(SaveElementValue(recordID, "MHRS_CI_DatabaseEmail", maintenanceElements["MHRS_CI_DatabaseEmail"]));
            commands.Include(SaveElementValue(recordID, "MHRS_CI_PrefLanguage", maintenanceElements["MHRS_CI_PrefLanguage"]));
            commands.Include(SaveElementValue(recordID, "MHRS_CI_FacilityType", maintenanceElements["MHRS_CI_FacilityType"]));

            // All 54 statements go to ExecuteStatements in the order they were included: all 27
            // deletes first, then all 27 inserts.
            cDataAccess.GetInstance().ExecuteStatements(commands);
        }

        static ICommand DeleteElementValue(long recordID, string key)
        {
            var sb = new StringBuilder();

            // Deletes every row for this record and key, so duplicate rows under one key are
            // removed together.
            sb.Append("delete INST_Elements where [RecordID] = ");
            sb.Append(recordID);
            sb.Append(" and [KeyCode] = ");
            sb.Append(cCommonMethods.FormatVarchar(key));

            return new cCommand(eCommandType.TextStatement, sb.ToString());
        }

        static ICommand SaveElementValue(long recordID, string key, string value)
        {
            var sb = new StringBuilder();

            // Inserts one row with RecordID, KeyCode and KeyValue in that column order. For
            // example, record 42 with key FiscalYear produces values (42, the formatted key, the
            // formatted value).
            sb.Append("insert into INST_Elements ([RecordID], [KeyCode], [KeyValue]) values (");
            sb.Append(recordID);
            sb.Append(",");
            sb.Append(cCommonMethods.FormatVarchar(key));
            sb.Append(",");
            sb.Append(cCommonMethods.FormatVarchar(value));
            sb.Append(")");

            return new cCommand(eCommandType.TextStatement, sb.ToString());
        }
    }
}
