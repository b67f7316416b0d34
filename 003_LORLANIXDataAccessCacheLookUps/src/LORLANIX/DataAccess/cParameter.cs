/*
 * Describes one command parameter: its name, direction, DbType, size and value, plus a flag
 * marking the value as a list to expand. cCreateCommandSQL reads these fields to build
 * SqlParameters. Only IsValueList and Value can change after construction.
 */
using System;
using System.Data;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.DataAccess
{
    public class cParameter : IParameter, IDisposable
    {
        private bool disposed = false;

        public cParameter(string name, ParameterDirection direction, DbType dbType, int size, object value)
        {
            Name = name;
            Direction = direction;
            DbType = dbType;
            Size = size;
            IsValueList = false;
            Value = value;
        }

        /// <summary>
        /// Shorthand for an input parameter; IsValueList starts false and is set afterwards when
        /// needed.
        /// </summary>
        public cParameter(string name, DbType dbType, int size, object value)
        {
            Name = name;
            Direction = ParameterDirection.Input;
            DbType = dbType;
            Size = size;
            IsValueList = false;
            Value = value;
        }

        ~cParameter()
        {
            Dispose(false);
        }

        public string Name { get; private set; }

        public ParameterDirection Direction { get; private set; }

        public DbType DbType { get; private set; }

        public int Size { get; private set; }

        /// <summary>
        /// When this is true on a ParameterizedQuery command, Value must be a string array, because
        /// the builder casts it to one.
        /// </summary>
        public bool IsValueList { get; set; }

        public object Value { get; set; }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposed)
            {
                return;
            }

            disposed = true;
        }
    }
}
