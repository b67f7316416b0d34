/*
 * Loads every INST_Elements row stored under one record ID and copies each KeyCode and KeyValue
 * pair into the caller's element collection, reading back the rows that
 * cSaveInstitutionElementsDAD writes.
 */
using LORLANIX.ClassInterfaces;
using System.Text;
using LORLANIX.DataAccess;
using System.Data;

namespace LORLANIX.WinRecs
{
    internal static class cBuildInstitutionElements
    {
        public static void Execute(IMaintenanceElements maintenanceElements, long recordID)
        {
            using var dataSet = cDataAccess.GetInstance().RetrieveStatement(Command(recordID));

            for (int i = 0; i < dataSet.Tables[0].Rows.Count; i++)
            {
                // A database null in either column becomes an empty string through
                // DBNull.ToString, not a null key or value.
                maintenanceElements[dataSet.Tables[0].Rows[i]["KeyCode"].ToString()] = dataSet.Tables[0].Rows[i]["KeyValue"].ToString();
            }
        }
        #region Commands
        private static ICommand Command(long recordID)
        {
            StringBuilder sqlStatement = new();
            sqlStatement.Append("select * from INST_Elements  with(nolock) where RecordID = ");
            sqlStatement.Append(recordID);
            return new cCommand(eCommandType.TextAdHocQuery, sqlStatement.ToString());
        }
        #endregion
    }
}
