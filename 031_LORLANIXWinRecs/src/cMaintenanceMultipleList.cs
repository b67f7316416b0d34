/*
 * Keeps numbered sets of grid fields; cMaintenanceMultipleGridFields uses it to hold each
 * occurrence's interface-in sub-grid at index 0.
 */
using System;
using System.Collections.Generic;

namespace LORLANIX.WinRecs
{
    public class cMaintenanceMultipleList
    {
        /// <summary>
        /// Index, MaintenanceMultipleGridFields
        /// </summary>
        private Dictionary<int, cMaintenanceMultipleGridFields> list;

        public cMaintenanceMultipleList()
        {
            list = new Dictionary<int, cMaintenanceMultipleGridFields>();
        }
        public int Count { get { return list.Count; } }
        public void Include(int index, cMaintenanceMultipleGridFields maintenanceMultipleGridFields)
        {
            // Reusing an existing index makes Dictionary.Add throw ArgumentException, and indexes
            // need not be consecutive.
            list.Add(index, maintenanceMultipleGridFields);
        }
        public cMaintenanceMultipleGridFields this[int key]
        {
            get
            {
                // An unknown index gives null instead of throwing.
                if (list.ContainsKey(key))
                    return list[key];
                else
                    return null;
            }
        }
    }
}
