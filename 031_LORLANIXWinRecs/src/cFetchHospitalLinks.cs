/*
 * Reads hospital link rows in two ways: every column of a layout's hospital table for one record,
 * or the HospitalLink column of a named ICD link table filtered by ICD type, record id and linked
 * value. All values are written into the statement text.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using System.Data;
using System.Text;

namespace LORLANIX.WinRecs
{
    internal static class cFetchHospitalLinks
    {
        //Change Start 03760
        public static DataSet Execute(cMaintenanceWorkAreaTypeAttributes lookUpLayout, long recordID)
        {
            // Returns null without a query when the layout names no hospital table, or when the
            // hospital table is the lookup table itself.
            if (lookUpLayout["HospitalTableName"].Length == 0 || lookUpLayout["LookUpTableName"] == lookUpLayout["HospitalTableName"])
                return null;

            return cDataAccess.GetInstance().RetrieveStatement(Command(lookUpLayout, recordID));
        }

        /// <summary>
        /// No guard here, so record id 0 or an empty table name still reaches the database.
        /// </summary>
        public static DataSet Execute(string tableName, int icdType, long recordID, long linkID)
        {
            return cDataAccess.GetInstance().RetrieveStatement(Command(tableName, icdType, recordID, linkID));
        }
        //Change End 03760

        private static ICommand Command(cMaintenanceWorkAreaTypeAttributes lookUpLayout, long recordID)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("select * from ");
            sql.Append(lookUpLayout["HospitalTableName"]);
            sql.Append("  with(nolock) where ");
            // The record key column named by the layout is the filter column, and recordID is
            // appended as a number.
            sql.Append(lookUpLayout["RecordKeyColumn"]);
            sql.Append(" = ");
            sql.Append(recordID);
            return new cCommand(eCommandType.TextStatement, sql.ToString());
        }

        private static ICommand Command(string tableName, int icdType, long recordID, long linkID)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("select HospitalLink from ");
            sql.Append(tableName);
            sql.Append(" with(nolock) where ICDType = ");
            sql.Append(icdType);
            sql.Append(" and RecordID = ");
            sql.Append(recordID);
            sql.Append(" and LinkValue = ");
            sql.Append(linkID);
            return new cCommand(eCommandType.TextStatement, sql.ToString());

        }
    }
}
