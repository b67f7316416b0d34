/*
 * Holds one command parameter's name, direction, database type, size and value. Name, direction,
 * type and size are fixed at construction, while Value and IsValueList stay settable. Disposal
 * only sets a flag and releases nothing.
 */
using System;
using System.Data;

namespace LORLANIX.WinRecs.ReportSchedule
{
	public class cParameter : IParameter, IDisposable
	{
        #region Implemention of IParamter
        public String           Name            { get; private set; }
        public ParameterDirection Direction     { get; private set; }
        public DbType           DbType          { get; private set; }
        public int              Size            { get; private set; }
        public bool             IsValueList     { get; set; }
        public Object           Value           { get; set; }
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// The disposing argument is ignored. The flag makes any repeated call return at once.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposed == true) return;
            disposed = true;
        }
		#endregion
        #region Instance management
        public cParameter(String name, ParameterDirection direction, DbType dbType, int size, Object value)
        {
            this.Name = name;
            this.Direction = direction;
            this.DbType = dbType;
            this.Size = size;
            // Both constructors start with IsValueList false, so callers set it afterwards.
            this.IsValueList = false;
            this.Value = value;
        }
        /// <summary>
        /// Same as the full constructor, with Direction set to Input.
        /// </summary>
        public cParameter(String name, DbType dbType, int size, Object value)
        {
            this.Name = name;
            this.Direction = ParameterDirection.Input;
            this.DbType = dbType;
            this.Size = size;
            this.IsValueList = false;
            this.Value = value;
        }
        /// <summary>
        /// Runs only if Dispose was never called, because Dispose suppresses finalization.
        /// </summary>
        ~cParameter()
        {
            Dispose(false);
        }
        #endregion
        private bool disposed = false;
	}
}
