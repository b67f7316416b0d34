/*
 * A per-record map from string keys to string values that belongs to a controller and a record id.
 * Reading a key that was never set returns an empty string instead of throwing. Setting a key
 * stores the value and adds the key if it is new. Clear empties the values but keeps RecordID,
 * CoreController and RecordState.
 */
using System.Collections.Generic;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    public class cFC_ContactFileElementsCCRS
    {
        private Dictionary<string, string> dictionary;

        internal cFC_ContactFileElementsCCRS(ICoreController coreController, long recordID)
        {
            CoreController = coreController;
            RecordID = recordID;

            dictionary = new Dictionary<string, string>();
        }

        public ICoreController CoreController { get; private set; }

        public long RecordID { get; private set; }

        public eMaintRecordState RecordState { get; set; }

        public string this[string key]
        {
            get
            {
                if (dictionary.ContainsKey(key)) { return dictionary[key]; }
                else { return ""; }
            }
            set
            {
                // The key is added with an empty value first, so the comparison below can read it
                // without a KeyNotFoundException.
                if (!dictionary.ContainsKey(key))
                {
                    dictionary.Add(key, "");
                }

                if (dictionary[key] != value)
                {
                    dictionary[key] = value;
                }
            }
        }

        public void Clear()
        {
            dictionary.Clear();
        }
    }
}
