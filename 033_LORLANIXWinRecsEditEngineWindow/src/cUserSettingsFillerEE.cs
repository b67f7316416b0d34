/*
 * Loads a user's settings: selects the KeyCode and KeyValue rows from U_SettingsCS for the user's
 * Code and builds a cUserSettingsEE from them, so a user with no rows gets an empty collection.
 */
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

#pragma warning disable 1591

namespace LORLANIX.WinRecs.EditEngineWindow
{
    internal static class cUserSettingsFillerEE
    {
        public static IUserSettings Execute(long userID)
        {
            var userSettings =new cUserSettingsEE();
            userSettings.Build(cDataAccess.GetInstance().RetrieveStatement(Command(userID)));
            return userSettings;
        }

        private static ICommand Command(long userID)
        {
            var sb = new StringBuilder();
            sb.Append("select KeyCode,KeyValue from U_SettingsCS where Code = ");
            sb.Append(userID.ToString());
            return new cCommand(eCommandType.TextStatement, sb.ToString());
        }
    }
}
