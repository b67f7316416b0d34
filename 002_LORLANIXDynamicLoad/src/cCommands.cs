/*
 * An ordered list of commands. Include and Import skip nulls. Dispose clears the list but does not
 * dispose the commands it held.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace LORLANIX.DynamicLoad
{
    public class cCommands : ICommands
    {
        #region Private members

        private List<ICommand> collection;

        #endregion

        #region Constructors

        public cCommands()
        {
            this.collection = new List<ICommand>();
        }

        #endregion

        #region Destructors

        ~cCommands()
        {
            this.Dispose(false);
        }

        #endregion

        #region ICommands Members

        public void Include(ICommand command)
        {
            // Null commands are ignored, and duplicates are kept.
            if (command != null)
                collection.Add(command);
        }

        /// <summary>
        /// A null source is ignored. Non-null commands are appended in the source's enumeration
        /// order.
        /// </summary>
        public void Import(ICommands commands)
        {
            if (commands != null)
                foreach (ICommand command in commands)
                    if (command != null)
                        Include(command);
        }

        /// <summary>
        /// Enumerates the underlying list directly, so it reflects commands included later.
        /// </summary>
        public IEnumerator<ICommand> GetEnumerator()
        {
            return collection.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }


        #endregion

        #region IDisposable Members

        [SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "collection")]
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only the list is cleared and released. The commands themselves are not disposed here.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposed)
                return;
            if (disposing)
            {
                if (this.collection != null)
                {
                    this.collection.Clear();
                    this.collection = null;
                }
            }
            disposed = true;
        }

        private bool disposed = false;

        #endregion
    }
}
