namespace LORLANIX.WinRecs.EditEngineControls
{
    using System;
    using System.Collections;
    using System.Collections.Generic;

    /// <summary>
    /// Edits Engine rule values collection class.
    /// </summary>
    public class cEEngineValues : IEnumerable<cEEngineValue>, IDisposable
    {
        /// <summary>
        /// Collection of rule values.
        /// </summary>
        private Dictionary<int, cEEngineValue> list;

        /// <summary>
        /// Create an empty values collection.
        /// </summary>
        public cEEngineValues()
        {
            // Keys are positions 1 to Count with no gaps. Include and Remove keep them that way,
            // and the indexer depends on it.
            this.list = new Dictionary<int, cEEngineValue>();
        }

        #region IDispose ...

        private bool disposed = false;

        /// <summary>
        /// Finalizer.
        /// </summary>
        ~cEEngineValues()
        {
            Dispose(false);
        }

        /// <summary>
        /// Indexed rule value.
        /// </summary>
        /// <param name="key">Index key.</param>
        /// <returns></returns>
        public cEEngineValue this[int key]
        {
            get
            {
                if (list.ContainsKey(key))
                {
                    return list[key];
                }
                // A missing key returns null instead of throwing.
                return null;
            }
        }
        /// <summary>
        /// Number of values.
        /// </summary>
        public int Count
        {
            get
            {

                return list.Count;
            }
        }

        /// <summary>
        /// Add a value at the end of the collection.
        /// </summary>
        /// <param name="rule">Value to add.</param>
        public void Include(cEEngineValue rule)
        {
            if (rule != null)
            {
                // The new key is Count + 1, so with two values keyed 1 and 2 the next one gets key
                // 3. A gap in the keys would make Add throw on a duplicate key. A null value is
                // ignored.
                list.Add(Count + 1, rule);
            }
        }

        /// <summary>
        /// Remove all values.
        /// </summary>
        public void Clear()
        {
            this.list.Clear();
        }

        /// <summary>
        /// Remove the value at the given index key.
        /// </summary>
        /// <param name="key">Index key.</param>
        public void Remove(int key)
        {
            // Keys outside 1 to Count are ignored.
            if ((key < 1) || (key > Count)) return;

            // Later items shift down one place. Removing key 1 of 3 copies 2 to 1 and 3 to 2, then
            // drops key 3. Count stays 3 during the loop.
            for (int t = key; t < Count; t++)
            {
                list[t] = list[t + 1];
            }

            list.Remove(Count);
        }

        /// <summary>
        /// Get the index key of a value.
        /// </summary>
        /// <param name="rule">Value to find.</param>
        /// <returns>Index key, or -1 when not found.</returns>
        private int GetKey(cEEngineValue rule)
        {
            // The value is compared by reference, and the first match is returned.
            foreach (KeyValuePair<int, cEEngineValue> item in list)
            {
                if (item.Value == rule)
                {
                    return item.Key;
                }
            }

            return -1;
        }

        /// <summary>
        /// Enumerate the values.
        /// </summary>
        /// <returns></returns>
        public IEnumerator<cEEngineValue> GetEnumerator()
        {
            // Items come out in Dictionary enumeration order. Use the indexer with 1 to Count
            // where position matters.
            foreach (KeyValuePair<int, cEEngineValue> item in list)
            {
                yield return item.Value;
            }
        }

        /// <summary>
        /// Enumerate the values.
        /// </summary>
        /// <returns></returns>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        /// <summary>
        /// Release the collection.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);

            // This object will be cleaned up by the Dispose method. Therefore, you should call GC.SupressFinalize to take this object off the finalizationqueue and prevent finalization code for this object from executing a second time.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Release the collection.
        /// </summary>
        /// <param name="disposing">True when called from Dispose().</param>
        protected virtual void Dispose(bool disposing)
        {
            if (disposed)
            {
                return;
            }

            // Indicate that the instance has been disposed.
            if (disposing)
            {
                // Release all managed resources here
                if (list != null)
                {
                    list.Clear();
                    // After Dispose the list is null, so any further call on this collection
                    // throws NullReferenceException.
                    list = null;
                }
            }
            disposed = true;

        }

        #endregion
    }
}
