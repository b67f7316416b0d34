/*
 * Keeps a user's settings as key/value pairs. Build empties the map and refills it from the
 * KeyCode and KeyValue columns. The string indexer then reads and writes the map, creating an
 * entry on first write. Enumeration yields the setting objects, which cUserSettingsSaverEE writes
 * back.
 */
using System.Collections;
using System.Collections.Generic;
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.WinRecs.EditEngineWindow
{
    internal class cUserSettingsEE : IUserSettings
    {
        private Dictionary<string, IUserSetting> userSettingObjects;

        #region constructors
        internal cUserSettingsEE()
        {
            userSettingObjects = new Dictionary<string, IUserSetting>();
        }
        #endregion

        #region RetrieveUserSettingsDataset

        internal void Build(DataSet dataSet)
        {
            userSettingObjects.Clear();
            using (dataSet)
            {
                // Unlike the other builders, an empty result gives an empty map rather than an
                // exception; when a KeyCode repeats, the last row wins.
                for (var i = 0; i < dataSet.Tables[0].Rows.Count; i++)
                {
                    this[dataSet.Tables[0].Rows[i]["KeyCode"].ToString()] = dataSet.Tables[0].Rows[i]["KeyValue"].ToString();
                }
            }
        }
        #endregion


        #region IUserSettings interface
        public int Count => userSettingObjects.Count;

        public string this[string key]
        {
            get
            {
                // The getter and the setter shorten the key the same way with
                // cCommonMethods.Left(key, 50), so a long key reads back the entry written under
                // it.
                key = cCommonMethods.Left(key, 50);
                // Unknown keys read as an empty string, not null.
                return userSettingObjects.ContainsKey(key) ? userSettingObjects[key].Value : "";
            }
            set
            {
                key = cCommonMethods.Left(key, 50);
                if (!userSettingObjects.ContainsKey(key)) userSettingObjects.Add(key, new cUserSettingEE());
                userSettingObjects[key].Key = key;
                userSettingObjects[key].Value = value;
            }
        }

        #endregion

        #region IEnumerable interface

        public IEnumerator<IUserSetting> GetEnumerator()
        {
            foreach (var userSetting in userSettingObjects) yield return userSetting.Value;
        }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        #endregion

    }
}
