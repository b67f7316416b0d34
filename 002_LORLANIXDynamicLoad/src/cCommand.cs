/*
 * Describes a database command by type, text and table name, and carries a parameter collection.
 * It follows the dispose pattern so the parameters are disposed only once.
 */
using System;

namespace LORLANIX.DynamicLoad
{
    public class cCommand : ICommand
    {
        #region Properties

        public eCommandType CommandType { get; private set; }
        public string CommandText { get; private set; }
        public string TableName { get; private set; }
        public IParameters Parameters { get; set; }

        #endregion

        #region Constructors

        public cCommand(eCommandType commandType, string commandText, string tableName)
        {
            this.CommandType = commandType;
            this.CommandText = commandText;
            this.TableName = tableName;
            // Each command starts with its own new cParameters.
            Parameters = new cParameters();
        }

        #endregion

        #region Destructors

        /// <summary>
        /// Passes false so the finalizer leaves Parameters alone, since other managed objects may
        /// already have been finalized.
        /// </summary>
        ~cCommand()
        {
            this.Dispose(false);
        }

        #endregion

        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The disposed flag makes repeat calls do nothing. Parameters is set to null after being
        /// disposed.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposed)
                return;
            if (disposing)
            {
                if (Parameters != null)
                {
                    Parameters.Dispose();
                    Parameters = null;
                }
            }
            disposed = true;
        }

        private bool disposed = false;

        #endregion
    }
}
