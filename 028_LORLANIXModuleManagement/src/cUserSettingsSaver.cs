/*
 * Writes back a user's changed settings. For each setting whose IsUpdated is true, it queues a
 * delete and then an insert of that key's USER_Settings row, and it sends the whole batch through
 * one ExecuteStatements call.
 */
using System.Data;

using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;


namespace LORLANIX.ModuleManagement
{
    public class cUserSettingsSaver
    {
        public cUserSettingsSaver(IUser user)
        {
            User = user;
        }

        private IUser User { get; set; }

        public event UpdateSettingProgressHandler UpdateSettingProgress;

        public void Execute()
        {
            var commands = new cCommands();

            foreach (var setting in User.UserSettings)
            {
                // IsUpdated compares against the loaded value. For example, a setting loaded as
                // "A" and set back to "A" is not written.
                if (setting.IsUpdated)
                {
                    // The delete comes before the insert so each key keeps a single row.
                    commands.Include(DeleteCommand(setting.Key));
                    commands.Include(InsertCommand(setting.Key, setting.Value));
                }
            }

            // When nothing changed, an empty command batch is still passed on. Execute does not
            // reset Original, so calling it again resends the same rows.
            cDataAccess.GetInstance().ExecuteStatements(commands);
        }


        private ICommand DeleteCommand(string key)
        {
            var result = new cCommand(eCommandType.TextStatement, "delete USER_Settings where RecordID = @recordID and KeyCode = @keyCode");
            result.Parameters.Include(new cParameter("@recordID", DbType.Int32, 0, User.UserID));
            // Size 50 matches the truncation cUserSettings applies to keys.
            result.Parameters.Include(new cParameter("@keyCode", DbType.String, 50, key));
            return result;
        }

        private ICommand InsertCommand(string key, string value)
        {
            var result = new cCommand(eCommandType.TextStatement, "insert into USER_Settings (RecordID, KeyCode, KeyValue) values (@recordID, @keyCode, @keyValue)");
            result.Parameters.Include(new cParameter("@recordID", DbType.Int32, 0, User.UserID));
            result.Parameters.Include(new cParameter("@keyCode", DbType.String, 50, key));
            // The value parameter size is 1000.
            result.Parameters.Include(new cParameter("@keyValue", DbType.String, 1000, value));
            return result;
        }

        protected void OnUpdateSettingProgress(int progress)
        {
            // The null check skips raising the event when no handler is attached, because invoking
            // a null delegate would throw.
            if (UpdateSettingProgress != null) UpdateSettingProgress(progress);
        }
    }
}
