/*
 * Stores one row's text values keyed by eMaintenanceMultipleGridFieldValue, and a key that was
 * never set reads as an empty string.
 */
using System.Collections.Generic;

namespace LORLANIX.WinRecs
{
    public class cMaintenanceMultipleGridFieldValue
    {
        /// <summary>
        /// eMaintenanceMultipleGridFieldValue, string
        /// </summary>
        private Dictionary<eMaintenanceMultipleGridFieldValue, string> list;
        public cMaintenanceMultipleGridFieldValue()
        {
            list = new Dictionary<eMaintenanceMultipleGridFieldValue, string>();           
        }
        public string this[eMaintenanceMultipleGridFieldValue key]
        {
            get 
            {
                if (list.ContainsKey(key))
                    return list[key];
                else
                    return "";
            }
            set
            {                
                // Adding a placeholder and then overwriting it makes the setter an
                // insert-or-replace.
                if (!list.ContainsKey(key))
                    list.Add(key, "");
                list[key] = value;
            }
        }

    }
}
