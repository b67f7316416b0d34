/*
 * Base for a validation state that belongs to a module and is identified by a string key.
 * Subclasses supply Validate, which adds results for one field occurrence to a results collection
 * shared across states. Disposal releases the module reference only once, and only on the explicit
 * Dispose path.
 */
using System;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public abstract class cState : IState, IDisposable
    {
        private bool disposed;
        public const int FIRST_OCCURRENCE = 1;
        public cState(IModule module, string stateKey, bool externalOccurrence)
        {
            Module = module;
            StateKey = stateKey;
            ExternalOccurrence = externalOccurrence;
        }
        ~cState()
        {
            Dispose(false);
        }
        public IModule Module { get; protected set; }
        public string StateKey { get; protected set; }
        public bool ExternalOccurrence { get; protected set; }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// The finalizer passes false, so Module is cleared only by an explicit Dispose; the
        /// disposed flag makes repeated calls do nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    Module = null;
                }
                disposed = true;
            }
        }
        public abstract void Validate(int occurrenceNumber, IStateResults stateResults); 
    }
}
