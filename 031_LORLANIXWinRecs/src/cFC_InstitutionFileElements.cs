/*
 * Keeps one institution record's field values in a string-keyed map, next to the owning
 * controller, the record ID and a settable maintenance state. The indexer never throws on a
 * missing key. Reading one returns an empty string without adding it. Writing one first adds the
 * key with an empty value and then stores the new value.
 */
using System.Collections.Generic;

using LORLANIX.Common;
using LORLANIX.ClassInterfaces;


namespace LORLANIX.WinRecs
{
    public class cFC_InstitutionFileElements
    {

        /// <summary>
        /// Reading an absent key leaves it absent, so after a read a missing key and a key stored
        /// as "" look the same to callers.
        /// </summary>
        Dictionary<string, string> dictionary;

        internal cFC_InstitutionFileElements(ICoreController coreController, long recordID)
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
                if (dictionary.ContainsKey(key))
                {
                    return dictionary[key];
                }
                return "";
            }
            set
            {
                if (dictionary.ContainsKey(key) == false)
                {
                    dictionary.Add(key, "");
                }
                if (dictionary[key] != value)
                {
                    dictionary[key] = value;
                }
            }
        }

        /// <summary>
        /// Empties the field values only; CoreController, RecordID and RecordState keep their
        /// values.
        /// </summary>
        public void Clear()
        {
            dictionary.Clear();
        }


    }
}
