using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using System;
using System.Data;

namespace LORLANIX.WinRecs.EditEngineControls
{
    /// <summary>
    /// Gets the name of a saved Engine edit.
    /// </summary>
    internal static class cGetEditName
    {

        /// <summary>
        /// Gets the edit name from the grid.
        /// </summary>
        public static string GetEditName(string editType, long recordID)
        {
            return EditName(editType, recordID);
        }


        /// <summary>
        /// Gets the edit name.
        /// </summary>
        /// <param name="editType">Type of the edit</param>
        /// <param name="recordID">Record ID of the edit</param>
        /// <returns>The edit name</returns>
        private static string EditName(string editType, long recordID)
        {
            string tableName = "ENGN_Edit";
            // Any editType other than exactly "Field" or "Logic" reads ENGN_Edit. The comparison
            // is case-sensitive.
            if (editType == "Field")
            {
                tableName = "ENGN_FieldCondition";
            }
            if (editType == "Logic")
            {
                tableName = "ENGN_LogicalCondition";
            }

            // A deleted record returns no row, so the name comes back as "".
            return ExecuteScalar(string.Format(" select EditName from {0} with (nolock) where isnull(IsDelete, 0) = 0 and RecordID = {1} ", tableName, recordID));
        }


        /// <summary>
        /// Executes a script that returns a single value.
        /// </summary>
        /// <param name="command">Command</param>
        /// <returns>The value</returns>
        private static string ExecuteScalar(string command)
        {
            DataSet ds = cDataAccess.GetInstance().RetrieveStatement(new cCommand(eCommandType.Sql, command));
            // No data set, no row and a NULL name all give "", so callers cannot tell them apart.
            if (ds == null || ds.Tables[0].Rows.Count == 0)
            {
                return "";
            }

            object value = ds.Tables[0].Rows[0][0];
            if (value != DBNull.Value)
            {
                return value.ToString();
            }

            return "";
        }

    } // end class
}
