/*
 * Dictionary-backed IParameters that stores parameters by name and returns them by name lookup,
 * where an unknown name gives null, or by enumeration; Dispose clears and drops the storage.
 */
using System;
using System.Collections.Generic;
using LORLANIX.DynamicLoad;

namespace LORLANIX.DynamicLoad
{
    public class cParameters : IParameters
    {
        Dictionary<string, IParameter> dictionary;
        public cParameters() 
        { 
            dictionary = new Dictionary<string, IParameter>();
        }

        //-------------------------------------Indexer----------------------------------------
        public IParameter this[string key] { get { return dictionary.ContainsKey(key) ? dictionary[key] : null; } }

        //------------------------------------------------------------------------------------
        // Public Methods
        //------------------------------------------------------------------------------------
        public void Include(IParameter parameter)
        {
            // Dictionary.Add throws ArgumentException when a parameter with the same name was
            // already included, and ArgumentNullException for a null name; names are
            // case-sensitive.
            dictionary.Add(parameter.Name, parameter);
        }

        // Track whether Dispose has been called.
        bool disposed = false;

        ~cParameters() { Dispose(false); }

        #region IEnumerable implementation
        public IEnumerator<IParameter> GetEnumerator()
        {
            // Enumeration follows the dictionary's order, which is not promised to be insertion
            // order; after Dispose the dictionary is null, so enumerating or indexing throws.
            foreach (KeyValuePair<string, IParameter> entry in dictionary)
            {
                yield return entry.Value;
            }
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
        #endregion

        #region IDisposable
        public void Dispose()
        {
            Dispose(true /*disposing*/);
            System.GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposed) return;
            // Only an explicit Dispose touches the dictionary, because on the finalizer path
            // managed objects may already have been collected.
            if (disposing)
            {
                if(dictionary != null) 
                { 
                    dictionary.Clear();
                    dictionary = null;
                }
            }
            disposed = true;
        }
        #endregion
    }

}
