/*
 * Holds one database command: its kind, text, optional table name, timeout and a parameter
 * collection that the command disposes along with itself. The shorter constructors chain to the
 * full one, passing an empty table name and the default timeout. cCreateCommandSQL reads these
 * values to build a SqlCommand.
 */
using System;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.DataAccess
{
    public class cCommand : ICommand, IDisposable
    {
        /// <summary>
        /// SqlCommand.CommandTimeout counts seconds, so 1200 gives a twenty-minute limit.
        /// </summary>
        private const int DEFAULT_COMMAND_TIMEOUT = 1200;
        private bool disposed = false;

        public cCommand(eCommandType commandType, string commandText)
            : this(commandType, commandText, "", DEFAULT_COMMAND_TIMEOUT)
        {
        }

        public cCommand(eCommandType commandType, string commandText, string tableName)
            : this(commandType, commandText, tableName, DEFAULT_COMMAND_TIMEOUT)
        {
        }

        public cCommand(eCommandType commandType, string commandText, string tableName, int commandTimeout)
        {
            CommandType = commandType;
            CommandText = commandText;
            TableName = tableName;
            CommandTimeout = commandTimeout;
            // Every constructor path ends here, so callers can add to Parameters straight away
            // without a null check.
            Parameters = new cParameters();
        }

        ~cCommand()
        {
            Dispose(false);
        }

        public eCommandType CommandType { get; private set; }

        public string CommandText { get; set; }

        public int CommandTimeout { get; set; }

        public string TableName { get; private set; }

        public IParameters Parameters { get; set; }

        public override string ToString()
        {
            return CommandText;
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

            // Only an explicit Dispose releases Parameters; the finalizer path just sets the flag
            // and touches no other object.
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
    }
}
