using System;
using System.Text;
using Microsoft.Data.SqlClient;

namespace LORLANIX.Winrecs.LaunchReport
{
    internal static class cSaveUserSetting
    {
        /// <summary>
        /// Keeps one window setting of the user in USER_Settings (the rows cGetUserSetting reads back): the key's row is
        /// updated, or inserted when the user has none. Errors are swallowed by ExecuteCommand.
        /// </summary>
        internal static void Execute(ConnectionInfo cn, long UserID, string KeyCode, int KeyValue)
        {
            StringBuilder sbSQL = new StringBuilder();
            sbSQL.AppendLine("if exists (select * from [dbo].[USER_Settings] where RecordID = @userID and KeyCode = @keyCode) ");
            sbSQL.AppendLine("update [dbo].[USER_Settings] set KeyValue = @keyValue where RecordID = @userID and KeyCode = @keyCode ");
            sbSQL.AppendLine("else ");
            sbSQL.AppendLine("insert into [dbo].[USER_Settings](RecordID, KeyCode, KeyValue) values(@userID, @keyCode, @keyValue) ");

            SqlCommand dbCommand = new SqlCommand(sbSQL.ToString());
            dbCommand.Parameters.Add(new SqlParameter("@userID", UserID));
            dbCommand.Parameters.Add(new SqlParameter("@keyCode", KeyCode));
            dbCommand.Parameters.Add(new SqlParameter("@keyValue", KeyValue.ToString()));
            cn.ExecuteCommand(dbCommand, 30);
            dbCommand.Dispose();
        }
    }
}
