/*
 * Holds new-record values as strings keyed by eNewRecordValueKey. Reading a key that was never set
 * yields an empty string instead of throwing.
 */
using LORLANIX.ClassInterfaces;
using System.Collections.Generic;

namespace LORLANIX.WinRecs
{
    public class cNewRecordElements
    {
        private Dictionary<eNewRecordValueKey, string> list;

        internal cNewRecordElements()
        {
            list = new Dictionary<eNewRecordValueKey, string>();
        }

        public string this[eNewRecordValueKey key]
        {
            get
            {
                if (list.ContainsKey(key))
                {
                    return list[key].ToString();
                }
                else
                {
                    return "";
                }
            }

            set
            {
                // A missing key is first added with an empty value and then overwritten, so
                // assigning the same key twice keeps only the last value.
                if (!(list.ContainsKey(key)))
                {
                    list.Add(key, "");
                }
                list[key] = value;
            }
        }
    }
}
