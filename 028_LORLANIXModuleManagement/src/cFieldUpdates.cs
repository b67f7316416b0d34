/*
 * Collects cFieldUpdate objects so that all columns for the same table and occurrence end up in
 * one statement. Include returns the existing entry for a table and occurrence or creates it, and
 * callers then add columns to the returned object. Enumeration yields every entry for statement
 * generation.
 */
using System.Collections;
using System.Collections.Generic;


namespace LORLANIX.ModuleManagement
{
    /// <summary>
    /// This is a container of all the fields
    /// that need updating in a 1 Field To Many Tables situation.
    /// </summary>
    internal class cFieldUpdates : IEnumerable<cFieldUpdate>
    {
        /// <summary>
        /// Created on the first Include, so enumerating a fresh instance yields nothing.
        /// </summary>
        private Dictionary<string, cFieldUpdate> fieldUpdateObjects;

        public cFieldUpdates()
        { 
        }

        /// <summary>
        /// Only called after Include has created the dictionary.
        /// </summary>
        private cFieldUpdate this[string key]
        {
            get
            {
                if (fieldUpdateObjects.ContainsKey(key))
                    return fieldUpdateObjects[key];
                else
                    return null;
            }
        }

        /// <summary>
        /// The key is table|occurrence, e.g. "Visit|2". The field and element passed on the first
        /// call fix the entry's MultipleIndex and occurrence; later calls for the same key return
        /// that entry unchanged.
        /// </summary>
        public cFieldUpdate Include(cField field, cFieldElement fieldElement)
        {
            if (fieldUpdateObjects == null)
                fieldUpdateObjects = new Dictionary<string, cFieldUpdate>();

            cFieldUpdate fieldUpdate = this[MakeKey(field.FieldDetail.TableName, fieldElement.OccurrenceNumber)];
            if (fieldUpdate == null)
            {
                fieldUpdate = new cFieldUpdate(field, fieldElement);
                fieldUpdateObjects.Add(MakeKey(field.FieldDetail.TableName, fieldElement.OccurrenceNumber), fieldUpdate);
            }
            return fieldUpdate;
        }

        /// <summary>
        /// Delete entries carry a "D_" prefix, e.g. "D_Visit|2", so one table and occurrence can
        /// hold a delete entry and an element entry at the same time.
        /// </summary>
        public cFieldUpdate Include(string tableName, int occurrenceNumber)
        {
            if (fieldUpdateObjects == null)
                fieldUpdateObjects = new Dictionary<string, cFieldUpdate>();

            cFieldUpdate fieldUpdate = this["D_" + MakeKey(tableName, occurrenceNumber)];
            if (fieldUpdate == null)
            {
                fieldUpdate = new cFieldUpdate(tableName, occurrenceNumber);
                fieldUpdateObjects.Add("D_" + MakeKey(tableName, occurrenceNumber), fieldUpdate);
            }
            return fieldUpdate;
        }

        private static string MakeKey(string tableName, int occurrenceNumber)
        {
            return tableName + "|" + occurrenceNumber.ToString();
        }

        #region IEnumerable<cFieldTable>
        public IEnumerator<cFieldUpdate> GetEnumerator()
        {
            if (fieldUpdateObjects == null)
                yield break;

            foreach (KeyValuePair<string, cFieldUpdate> node in fieldUpdateObjects)
            {
                yield return node.Value;
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
        #endregion
    }
}
