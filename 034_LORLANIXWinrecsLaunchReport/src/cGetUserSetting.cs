/*
 * Reads one user's key/value settings whose keys start with "ReportManager_" into a table named
 * "UserSetting", as a nolock read with a 30-second command timeout.
 */
using System;
using System.Text;
using System.Data;
using Microsoft.Data.SqlClient;


namespace LORLANIX.Winrecs.LaunchReport
{
    internal static class cGetUserSetting
    {

        internal static DataSet Execute(ConnectionInfo cn, long UserID)
        {
            DataSet returnValue = new DataSet();
            SqlCommand objCommand = cn.CreateCommand(Command(UserID), 30);
            cn.FillDataSet(returnValue, objCommand, "UserSetting");
            return returnValue;

        }

        private static String Command(long UserID)
        {
            StringBuilder sbSQL = new StringBuilder();
            sbSQL.Append("select KeyCode, KeyValue from [dbo].[USER_Settings] with(nolock) where KeyCode like 'ReportManager_%' and RecordID = ");
            sbSQL.Append(UserID);
            return sbSQL.ToString();
        }
    }
}
