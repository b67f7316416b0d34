/*
 * Holds one user setting and tracks whether it has changed. IsUpdated compares Value with the
 * Original captured by Fill, so a setting given only Key and Value, as cUserSettingsEE does,
 * counts as updated whenever Value is not null.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs.EditEngineWindow
{
    internal class cUserSettingEE : IUserSetting
    {
        #region constructors
        internal cUserSettingEE()
        {
        }

        #endregion

        #region properties
        private string Original { get; set; }
        #endregion

        #region IUserSetting interface
        public bool IsUpdated => Value != Original;

        public string Key { get; set; }

        public string Value { get; set; }

        public void Fill(string key, string value)
        {
            Key = key;
            Original = value;
            Value = value;
        }
        #endregion
    }
}
