/*
 * Keeps a user's settings in a dictionary keyed by code. It is loaded from a KeyCode/KeyValue
 * table, and keys are cut to 50 characters on load, read and write, so every lookup matches the
 * stored form.
 */
using System.Collections.Generic;
using System.Data;

using LORLANIX.ClassInterfaces;
using LORLANIX.Common;


namespace LORLANIX.ModuleManagement
{
    internal class cUserSettings : IUserSettings
    {
        internal cUserSettings(DataTable table)
        {
            dictionary = new Dictionary<string, IUserSetting>();

            using (table)
            {
                // Rows whose keys are equal after truncation collapse into one entry, and the
                // later row's value wins.
                for (var index = 0; index < table.Rows.Count; index++) Fill(table.Rows[index]["KeyCode"].ToString(), table.Rows[index]["KeyValue"].ToString());
            }
        }

        /**
         * This routine always limits the key code to the maximum allowable to ensure keys are inserted.
         */
        private void Fill(string key, string value)
        {
            // 50 matches the KeyCode parameter size that cUserSettingsSaver uses.
            key = cCommonMethods.Left(key, 50);

            if (!dictionary.ContainsKey(key)) dictionary.Add(key, new cUserSetting());
            // Fill also sets Original, so freshly loaded settings report IsUpdated as false.
            dictionary[key].Fill(key, value);
        }

        public int Count
        {
            get { return dictionary.Count; }
        }

        public string this[string key]
        {
            get
            {
                key = cCommonMethods.Left(key, 50);

                // A missing key returns an empty string, so an absent setting and an empty one
                // look the same.
                if (dictionary.ContainsKey(key)) return dictionary[key].Value;
                else return "";
            }
            set
            {
                key = cCommonMethods.Left(key, 50);

                // A new setting starts with Original set to "". Assigning "x" marks it updated,
                // but assigning "" leaves IsUpdated false, so the saver skips it.
                if (!dictionary.ContainsKey(key)) dictionary.Add(key, new cUserSetting());
                dictionary[key].Key = key;
                dictionary[key].Value = value;
            }
        }

        public IEnumerator<IUserSetting> GetEnumerator()
        {
            foreach (var pair in dictionary) yield return pair.Value;
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        private Dictionary<string, IUserSetting> dictionary;

    }
}
