/*
 * Keeps a keyed set of field delete occurrence objects, one per table name and occurrence number
 * pair. Include looks an entry up through the indexer and creates and stores it only when it is
 * absent, so repeated calls for the same pair return the same object. Delete removes one pair and
 * ReSet empties the set. Enumeration yields the stored objects in dictionary order, and Dispose
 * clears and drops the dictionary.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.ModuleManagement
{
    public class cFieldDeleteOccurrences : IFieldDeleteOccurrences
    {
        private Dictionary<string, IFieldDeleteOccurrence> elements;
        private bool disposed;

        internal cFieldDeleteOccurrences()
        {
            this.elements = new Dictionary<string, IFieldDeleteOccurrence>();
        }

        ~cFieldDeleteOccurrences()
        {
            this.Dispose(false);
        }

        public IFieldDeleteOccurrence this[string key]
        {
            get
            {
                // Returns null instead of throwing for an unknown key, and Include relies on this
                // to decide whether to create a new entry.
                if (this.elements.ContainsKey(key))
                    return this.elements[key];
                else
                    return null;
            }
        }

        public int Count
        {
            get { return this.elements.Count; }
        }

        public IFieldDeleteOccurrence Include(string tableName, int occurrenceNumber)
        {
            // Keys are the table name followed by a separator and the occurrence number, so each
            // table and occurrence pair has its own entry.
            IFieldDeleteOccurrence occur = this[MakeKey(tableName, occurrenceNumber)];

            if (occur == null)
            {
                occur = new cFieldDeleteOccurrence(tableName, occurrenceNumber);
                // This line runs only when the lookup returned null, and every stored value is a
                // new non-null object, so Add never meets a duplicate key here.
                this.elements.Add(MakeKey(tableName, occurrenceNumber), occur);
            }

            return occur;
        }

        public void Delete(string tableName, int occurrenceNumber)
        {
            // Removing a pair that is not present does nothing rather than raising an error.
            if (this.elements.ContainsKey(MakeKey(tableName, occurrenceNumber)))
                this.elements.Remove(MakeKey(tableName, occurrenceNumber));
        }

        private static string MakeKey(string tableName, int occurrenceNumber)
        {
            // For example, table "Visit" with occurrence 3 gives the key "Visit|3".
            return tableName + "|" + occurrenceNumber.ToString();
        }

        public void ReSet()
        {
            this.elements.Clear();
        }

        // Get Enumerator logic
        public IEnumerator<IFieldDeleteOccurrence> GetEnumerator()
        {
            foreach (KeyValuePair<string, IFieldDeleteOccurrence> field in this.elements)
                yield return field.Value;
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // The flag makes repeated calls harmless. The finalizer passes false, so on that path
            // only the flag is set and the dictionary is left to the garbage collector.
            if (!this.disposed)
            {
                if (disposing)
                {
                    if (this.elements != null)
                    {
                        this.elements.Clear();
                        this.elements = null;
                    }
                }

                this.disposed = true;
            }
        }
    }
}
