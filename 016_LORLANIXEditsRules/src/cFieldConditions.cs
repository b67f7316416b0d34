/*
 * Stores field conditions keyed by their KeyCode, so a caller can look one up by code or enumerate
 * them all. The dictionary is the only state, and Dispose empties it without disposing the
 * conditions it held.
 */
namespace LORLANIX.EditsRules
{
    using System;
    using System.Collections.Generic;
    using LORLANIX.ClassInterfaces;

    public class cFieldConditions : IFieldConditions
    {
        private Dictionary<string, IFieldCondition> dictionary;
        private bool disposed;
        
        public cFieldConditions()
        {
            dictionary = new Dictionary<string, IFieldCondition>();
        }

        ~cFieldConditions()
        {
            Dispose(false);
        }

        #region IFieldConditions Members
        public int Count
        {
            get { return dictionary.Values.Count; }
        }

        /// <summary>
        /// Returns null for an unknown code rather than throwing.
        /// </summary>
        public IFieldCondition this[string key]
        {
            get {
                if (dictionary.ContainsKey(key))
                    return dictionary[key];
                else
                    return null;
            }
        }

        /// <summary>
        /// Null conditions are ignored. A second condition with an existing KeyCode makes
        /// Dictionary.Add throw ArgumentException.
        /// </summary>
        public void Include(IFieldCondition condition)
        {
            if (condition != null)
            {
                dictionary.Add(condition.KeyCode, condition);
            }
        }

        /// <summary>
        /// Yields values in dictionary enumeration order, which is not guaranteed to match
        /// insertion order.
        /// </summary>
        public IEnumerator<IFieldCondition> GetEnumerator()
        {
            foreach (KeyValuePair<string, IFieldCondition> vp in dictionary)
            {
                yield return vp.Value;
            }
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
        #endregion

        /// <summary>
        ///  Dispose all objects
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// The disposed flag makes a second call a no-op, and the finalizer path leaves the
        /// dictionary alone.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (this.disposed)
                return;
            if (disposing)
            {
                if (dictionary != null)
                {
                    dictionary.Clear();
                    dictionary = null;
                }
            }
            disposed = true;
        }
    }
}
