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

        /// <summary>
        /// Returns the existing entry when the same table and occurrence were already marked, so
        /// repeated calls never add a duplicate.
        /// </summary>
        public IFieldDeleteOccurrence Include(string tableName, int occurrenceNumber)
        {
            // Keys are the table name followed by the occurrence number with no separator, so "T1"
            // plus 12 and "T11" plus 2 both give "T112" and share one entry.
            IFieldDeleteOccurrence occur = this[(tableName + occurrenceNumber.ToString())];

            if (occur == null)
            {
                occur = new cFieldDeleteOccurrence(tableName, occurrenceNumber);
                this.elements.Add(tableName + occurrenceNumber.ToString(), occur);
            }

            return occur;
        }

        /// <summary>
        /// Removing an occurrence that was never marked does nothing.
        /// </summary>
        public void Delete(string tableName, int occurrenceNumber)
        {
            if (this.elements.ContainsKey(tableName + occurrenceNumber.ToString()))
                this.elements.Remove((tableName + occurrenceNumber.ToString()));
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

        /// <summary>
        /// After disposing, the dictionary is null, so the indexer, Count and Include would throw
        /// if used again.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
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
