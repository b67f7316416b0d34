/*
 * Keeps a command's parameters in insertion order for the SQL builder to enumerate. Dispose
 * empties the list and releases it, so the instance cannot be used afterwards.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using LORLANIX.ClassInterfaces;

namespace LORLANIX.DataAccess
{
    public class cParameters : IParameters, IEnumerable<IParameter>
    {
        private List<IParameter> values;
        private bool disposed = false;

        public cParameters()
        {
            values = new List<IParameter>();
        }

        ~cParameters()
        {
            Dispose(false);
        }


        /// <summary>
        /// Unlike cCommands.Include, this adds null and duplicate entries as given. Duplicate names
        /// are filtered only later, when the builder skips names already on the SqlCommand.
        /// </summary>
        public void Include(IParameter parameter)
        {
            values.Add(parameter);
        }

        public IEnumerator<IParameter> GetEnumerator()
        {
            return values.GetEnumerator();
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

            if (disposing)
            {
                if (values != null)
                {
                    values.Clear();
                    values = null;
                }
            }

            disposed = true;
        }
    }
}
