/*
 * Registry of validation states keyed by StateKey that runs them all against one occurrence and
 * owns their disposal. Include stores a state only if its key is new. Validate gives every
 * registered state the same fresh results collection. Dispose disposes each stored state and
 * empties the registry.
 */
using System;
using System.Collections.Generic;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class cStates : IStates, System.IDisposable
    {
        private Dictionary<string, IState> stateObjects;
        private bool disposed;
        public cStates()
        {
            stateObjects = new Dictionary<string, IState>();
        }
        ~cStates()
        {
            Dispose(false);
        }
        #region Public Methods
        /// <summary>
        /// Returns null for an unknown key instead of throwing, which lets Include test for an
        /// existing entry.
        /// </summary>
        private IState this[string key]
        {
            get
            {
                if (!stateObjects.ContainsKey(key))
                {
                    return null;
                }
                else
                {
                    return stateObjects[key];
                }
            }
        }
        /// <summary>
        /// The first state stored under a key wins. A later state with the same key is not stored,
        /// the existing one is returned instead, and the caller keeps responsibility for disposing
        /// the rejected instance.
        /// </summary>
        public IState Include(IState state)
        {
            IState stateObject = this[state.StateKey];
            if (stateObject is null)
            {
                stateObject = state;
                stateObjects.Add(state.StateKey, stateObject);
            }
            return stateObject;
        }
        /// <summary>
        /// Each call builds a new results collection, so results from earlier occurrences never
        /// mix. States run in dictionary enumeration order and all write into the same collection.
        /// </summary>
        public IStateResults Validate(int occurrenceNumber)
        {
            IStateResults stateResults = new cStateResults();
            foreach (var stateObject in stateObjects)
            {
                stateObject.Value.Validate(occurrenceNumber, stateResults);
            }
            return stateResults;
        }
        #endregion
        #region Enumerator Methods
        public IEnumerator<IState> GetEnumerator()
        {
            foreach (var stateObject in stateObjects)
            {
                yield return stateObject.Value;
            }
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
        #endregion
        #region IDisposable
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Only the explicit path disposes the stored states. After disposal the dictionary is
        /// null, so later calls that use it will fail.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    if (stateObjects != null)
                    {
                        foreach (var stateObject in stateObjects)
                        {
                            stateObject.Value.Dispose();
                        }
                        stateObjects.Clear();
                        stateObjects = null;
                    }
                }
                disposed = true;
            }
        }
        #endregion
    }
}
