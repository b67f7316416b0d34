/*
 * Stores logical conditions keyed by KeyCode for lookup and enumeration, in the same way as
 * cFieldConditions. The dictionary is the only state, and Dispose empties it without disposing the
 * conditions it held.
 */
namespace LORLANIX.EditsRules
{
    using System;
    using System.Collections.Generic;
    using LORLANIX.ClassInterfaces;

    internal class cLogicalConditions : ILogicalConditions
    {
        private Dictionary<string, ILogicalCondition> dictionary;
        private bool disposed;

        public cLogicalConditions()
        {
            dictionary = new Dictionary<string, ILogicalCondition>();
        }

        ~cLogicalConditions()
        {
            Dispose(false);
        }
        #region IConditionCollection Members

        public int Count
        {
            get { return dictionary.Values.Count; }
        }
        /// <summary>
        /// Returns null when the code is absent instead of throwing.
        /// </summary>
        public ILogicalCondition this[string key]
        {
            get
            {
                if (dictionary.ContainsKey(key) && dictionary[key] != null)
                {
                    return dictionary[key];
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// The argument must not be null, because its KeyCode is read for the key. A KeyCode
        /// already present makes Dictionary.Add throw ArgumentException.
        /// </summary>
        public void Include(ILogicalCondition engineRule)
        {
            dictionary.Add(engineRule.KeyCode, engineRule);
        }

        /// <summary>
        /// Order follows dictionary enumeration, which is not guaranteed to match insertion order.
        /// </summary>
        public IEnumerator<ILogicalCondition> GetEnumerator()
        {
            foreach (KeyValuePair<string, ILogicalCondition> vp in dictionary)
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
