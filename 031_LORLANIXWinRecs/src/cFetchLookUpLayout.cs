/*
 * Loads one FLD_LookUpLayout row by id and copies its table and column names into a
 * caller-supplied attribute collection. The other lookup helpers read these attributes when they
 * build their SQL. Execute does nothing when the collection is null and throws a NO_RECORD
 * WinRecsException when the row is missing. Otherwise it writes each selected column under a key
 * of the same name. The column list in Command and the assignments in Execute must be kept in
 * step. Keys such as "ExtraCriteria" and "7", which other helpers read, are not filled here.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using System;
using System.Data;
using System.Text;

namespace LORLANIX.WinRecs
{
    internal static class cFetchLookUpLayout
    {
        // Layout ids (FLD_LookUpLayout.RecordID) named by their callers.
        public enum eLookUpTable { PresentingComplaints = 317 }

        //Change Start 03760
        public static void Execute(long layoutID, cMaintenanceWorkAreaTypeAttributes maintenanceWorkAreaTypeAttributes)
        {
            // A null collection returns silently, with no query and no exception.
            if (maintenanceWorkAreaTypeAttributes == null)
            {
                return;
            }
            DataSet ds = cDataAccess.GetInstance().RetrieveStatement(Command(layoutID));
            using (ds)
            {
                // A null DataSet and an empty first table are treated alike: both throw.
                if (ds == null || ds.Tables[0].Rows.Count == 0)
                    throw new WinRecsException(eWinRecsExceptionType.NO_RECORD, "Could not find record to load look up table layouts");
                
                // Only the first row is used, and the layout id is the row's RecordID.
                DataRow dr = ds.Tables[0].Rows[0];
                    
                // DBNull.ToString returns an empty string, so null columns become "". Later
                // helpers treat "" as "not configured" (for example, the HospitalTableName length
                // check and the IsNullOrWhiteSpace tests).
                maintenanceWorkAreaTypeAttributes["RecordID"] = dr["RecordID"].ToString();
                // The raw RefreshLookUp value goes through ParseEnum into eLookUpRefreshType, and
                // the attribute stores Convert.ToString of that enum value, not the raw column
                // text.
                maintenanceWorkAreaTypeAttributes["RefreshLookUp"] = Convert.ToString((eLookUpRefreshType)cCommonMethods.ParseEnum(typeof(eLookUpRefreshType), dr["RefreshLookUp"].ToString(), 1));
                maintenanceWorkAreaTypeAttributes["LookUpTableName"] = dr["LookUpTableName"].ToString();
                maintenanceWorkAreaTypeAttributes["RegionTableName"] = dr["RegionTableName"].ToString();
                maintenanceWorkAreaTypeAttributes["HospitalTableName"] = dr["HospitalTableName"].ToString();
                maintenanceWorkAreaTypeAttributes["InterchangeTableName"] = dr["InterchangeTableName"].ToString();
                maintenanceWorkAreaTypeAttributes["InterchangeColumn"] = dr["InterchangeColumn"].ToString();
                maintenanceWorkAreaTypeAttributes["RecordKeyColumn"] = dr["RecordKeyColumn"].ToString();
                maintenanceWorkAreaTypeAttributes["FilterLinkColumn"] = dr["FilterLinkColumn"].ToString();
                maintenanceWorkAreaTypeAttributes["UserCodeColumn"] = dr["UserCodeColumn"].ToString();
                maintenanceWorkAreaTypeAttributes["UserDescriptionColumn"] = dr["UserDescriptionColumn"].ToString();
                maintenanceWorkAreaTypeAttributes["ValidateCodeColumn"] = dr["ValidateCodeColumn"].ToString();
                maintenanceWorkAreaTypeAttributes["ValidateDescriptionColumn"] = dr["ValidateDescriptionColumn"].ToString();
                maintenanceWorkAreaTypeAttributes["LookUpNoteColumn"] = dr["LookUpNoteColumn"].ToString();
                maintenanceWorkAreaTypeAttributes["ValidFromColumn"] = dr["ValidFromColumn"].ToString();
                maintenanceWorkAreaTypeAttributes["ValidToColumn"] = dr["ValidToColumn"].ToString();
                maintenanceWorkAreaTypeAttributes["ListTableName"] = dr["ListTableName"].ToString();
                maintenanceWorkAreaTypeAttributes["ListRecordKeyColumn"] = dr["ListRecordKeyColumn"].ToString();
                maintenanceWorkAreaTypeAttributes["ListFilterLinkColumn"] = dr["ListFilterLinkColumn"].ToString();
                maintenanceWorkAreaTypeAttributes["InterfaceOutColumn"] = dr["InterfaceOutColumn"].ToString();
            }
        }
        //Change End 03760

        private static ICommand Command(long layoutID)
        {
            // Each selected column becomes a result column that Execute reads by the same name.
            // The layout id is appended as a number.
            StringBuilder sql = new StringBuilder();
            sql.Append("select ");
            sql.Append(" RecordID ");
            sql.Append(",RefreshLookUp ");
            sql.Append(",LookUpTableName ");
            sql.Append(",RegionTableName ");
            sql.Append(",HospitalTableName ");
            sql.Append(",InterchangeTableName ");
            sql.Append(",InterchangeColumn ");
            sql.Append(",RecordKeyColumn ");
            sql.Append(",FilterLinkColumn ");
            sql.Append(",UserCodeColumn ");
            sql.Append(",UserDescriptionColumn ");
            sql.Append(",ValidateCodeColumn ");
            sql.Append(",ValidateDescriptionColumn ");
            sql.Append(",LookUpNoteColumn ");
            sql.Append(",ValidFromColumn ");
            sql.Append(",ValidToColumn ");
            sql.Append(",ListTableName ");
            sql.Append(",ListRecordKeyColumn ");
            sql.Append(",ListFilterLinkColumn ");
            sql.Append(",InterfaceOutColumn ");
            sql.Append(" from FLD_LookUpLayout  with(nolock) ");
            sql.Append(" where RecordID = ");
            sql.Append(layoutID);
            return new cCommand(eCommandType.TextStatement, sql.ToString());
        }
    }
}
