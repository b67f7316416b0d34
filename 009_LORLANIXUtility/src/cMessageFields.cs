/*
 * Ordered list of the field values attached to one message, filled through Include and read by
 * enumeration. Dispose clears the list and drops it, so the object must not be used afterwards.
 */
using LORLANIX.ClassInterfaces;
using System;
using System.Collections.Generic;

namespace LORLANIX.Utility
{
    public class cMessageFields : IMessageFields
    {
        private List<IMessageField> messageFieldObjects;

        #region Constructors

        public cMessageFields()
        {
            this.messageFieldObjects = new List<IMessageField>();
        }

        #endregion

        #region Methods (2)

        // Public Methods (2) 
        public IMessageField Include(IMessageField messageField)
        {
            // A null argument is skipped but still returned, so callers can use the result
            // directly. Duplicates are kept, so including the same field twice lists it twice.
            if (messageField != null)
            {
                this.messageFieldObjects.Add(messageField);
            }
            return messageField;
        }

        public IEnumerator<IMessageField> GetEnumerator()
        {
            // Enumerates the live list; adding a field during a loop makes List throw
            // InvalidOperationException.
            return this.messageFieldObjects.GetEnumerator();
        }

        #endregion Methods

        #region IEnumerable Members

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// The finalizer passes false, so only an explicit Dispose clears the list.
        /// </summary>
        ~cMessageFields()
        {
            this.Dispose(false);
        }

        private Boolean disposed;

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(Boolean disposing)
        {
            if (disposed)
                return;

            if (disposing)
            {
                if (this.messageFieldObjects != null)
                {
                    this.messageFieldObjects.Clear();
                    this.messageFieldObjects = null;
                }
            }
            disposed = true;
        }

        #endregion
    }
}
