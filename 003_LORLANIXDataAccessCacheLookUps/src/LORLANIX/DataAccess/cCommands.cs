/*
 * Keeps an ordered list of commands that callers fill with Include or Import and read back in
 * insertion order by enumerating. Both paths drop null entries. Dispose empties the list and
 * releases it, and the instance cannot be used after that.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.DataAccess
{
    public class cCommands : ICommands, IEnumerable<ICommand>
    {
        private List<ICommand> collection;
        private bool disposed = false;

        public cCommands()
        {
            collection = new List<ICommand>();
        }

        ~cCommands()
        {
            Dispose(false);
        }

        public void Include(ICommand command)
        {
            if (command == null)
                return ;

            collection.Add(command);
        }

        /// <summary>
        /// Copies each entry of the other collection through Include, so both collections then hold
        /// the same command objects rather than copies. A null source is ignored.
        /// </summary>
        public void Import(ICommands commands)
        {
            if (commands == null)
                return ;

            foreach (ICommand item in commands)
            {
                if (item != null)
                {
                    Include(item);
                }
            }
        }

        public void Clear()
        {
            collection.Clear();
        }

        public IEnumerator<ICommand> GetEnumerator()
        {
            return collection.GetEnumerator();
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
            if (disposed)
                return ;

            // Clearing only drops the references; the commands in the list are not disposed here.
            if (disposing)
            {
                if (collection != null)
                {
                    collection.Clear();
                    collection = null;
                }
            }

            disposed = true;
        }
    }
}
