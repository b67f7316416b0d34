/*
 * Plain IParameter implementation: the constructor fixes name, direction, type and size, and only
 * Value can change later. Disposal frees nothing; it records that Dispose ran and suppresses the
 * finalizer.
 */
using System.Data;
using LORLANIX.DynamicLoad;

namespace LORLANIX.DynamicLoad
{
    public class cParameter : IParameter
    {
        public cParameter(string name, ParameterDirection direction, DbType dbType, int size, string value)
        {
            this.Name = name;
            this.Direction = direction;
            this.DbType = dbType;
            this.Size = size;
            this.Value = value;
        }

        public string Name { get; private set; }
        public ParameterDirection Direction { get; private set; }
        public DbType DbType { get; private set; }
        public int Size { get; private set; }
        public string Value { get; set; }

        // Track whether Dispose has been called.
        bool disposed = false;

        /// <summary>
        /// The finalizer only marks the object disposed, and an explicit Dispose suppresses it.
        /// </summary>
        ~cParameter() { Dispose(false); }

        #region IDisposable

        public void Dispose()
        {
            Dispose(true /*disposing*/);
            System.GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposed) return;
            disposed = true;
        }
        #endregion
    }

}
