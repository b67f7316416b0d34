/*
 * Writes a user's in-memory settings back to U_SettingsCS by replacing them all at once. Execute
 * first deletes every row for the user's Code, then inserts one row per setting, raising
 * UpdateSettingProgress after each insert. Every setting is written, whether or not its IsUpdated
 * is true.
 */
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs.EditEngineWindow
{
    public delegate void UpdateSettingProgressHandlerEE(int progress);

    public class cUserSettingsSaverEE
    {
        #region events
        /// <summary>
        /// Receives the running count of inserted rows: three settings raise 1, 2 and 3, and with
        /// no settings it never fires.
        /// </summary>
        public event UpdateSettingProgressHandlerEE UpdateSettingProgress;
        #endregion

        #region constructors
        public cUserSettingsSaverEE(IUser user)
        {
            User = user;
        }
        #endregion

        #region properties
        private IUser User { get; set; }
        #endregion

        #region interface methods
        public void Execute()
        {
            // Delete must come first, because reversing the order would delete the rows just
            // inserted.
            Delete();
            Insert();
        }
        #endregion

        #region database methods
        private void Delete()
        {
            cDataAccess.GetInstance().ExecuteStatement(DeleteSQL());
        }

        private void Insert()
        {
            var progress = 0;
            foreach (var userSetting in User.UserSettings)
            {
                cDataAccess.GetInstance().ExecuteStatement(InsertSQL(userSetting.Key, userSetting.Value));
                OnUpdateSettingProgress(++progress);
            }
        }
        #endregion

        #region private methods
        private ICommand DeleteSQL()
        {
            var sb = new StringBuilder();
            sb.Append("delete U_SettingsCS where Code = ");
            sb.Append(User.UserID);
            return new cCommand(eCommandType.TextStatement, sb.ToString());
        }

        private ICommand InsertSQL(string key, string value)
        {
            var sb = new StringBuilder();
            sb.Append("insert into U_SettingsCS (Code, KeyCode, KeyValue) values (");
            sb.Append(User.UserID);
            sb.Append(",");
            sb.Append(cCommonMethods.FormatVarchar(key));
            sb.Append(",");
            sb.Append(cCommonMethods.FormatVarchar(value));
            sb.Append(")");
            return new cCommand(eCommandType.TextStatement, sb.ToString());
        }
        #endregion

        protected void OnUpdateSettingProgress(int progress)
        {
            // With no subscribers, the null-conditional call does nothing.
            UpdateSettingProgress?.Invoke(progress);
        }
    }
}
