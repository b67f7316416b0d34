namespace LORLANIX.WinRecs.ReportSchedule
{
    using System;
    using System.Data;
    using Microsoft.Data.SqlClient;
    using System.Threading.Tasks;

    /// <summary>
    /// Helper interface to data access communications.
    /// </summary>
    public interface IDataAccess : IDisposable
    {
        #region Properties

        /// <summary>
        /// Gets the communications server in use.
        /// </summary>
        string ServerName { get; }

        /// <summary>
        /// Gets the communications database in use.
        /// </summary>
        string DatabaseName { get; }

        #endregion

        /// <summary>
        /// Check if a connection is possible with a stored procedure.
        /// </summary>
        /// <returns>
        /// If true, a connection is possible with the current settings.
        /// </returns>
        bool CheckConnect();

        /// <summary>
        /// Gets the next unique record key number for a table.
        /// </summary>
        /// <returns>
        /// If equal to -1, an error has occurred, otherwise the new unique number is returned.
        /// </returns>
        long GetNextRecordKey();

        /// <summary>
        /// Gets the next unique look up key. 
        /// </summary>
        /// <returns>Next unique look up key.</returns>
        long GetNextLookUpKey();

        /// <summary>
        /// Gets the next unique Batch key.
        /// </summary>
        /// <returns>Next unique Batch key.</returns>
        long GetNextBatchKey();

        /// <summary>
        /// Gets a new chart number default according to sequenced default utility.
        /// </summary>
        /// <returns>A chart number.</returns>
        string GetNewChartNumberDefault();

        /// <summary>
        /// Gets the new unique registration default according .
        /// </summary>
        /// <param name="institutionNumber">The institution number.</param>
        /// <returns>The new unique registration number.</returns>
        string GetNewUniqueRegistrationDefault_CCRS(string institutionNumber);

        /// <summary>
        /// Executes a statement against the database.
        /// </summary>
        /// <param name="command">The command to be executed.</param>
        void ExecuteStatement(ICommand command);

        /// <summary>
        /// Executes all the commands in a batch-mode for database performance.
        /// </summary>
        /// <param name="commands">The commands to be executed.</param>
        void ExecuteStatements(ICommands commands);

        /// <summary>
        /// Executes and retrieves a result as a set of data for a query/stored procedure.
        /// </summary>
        /// <param name="command">The command to be executed.</param>
        /// <returns>A data set filled with <see cref="DataTable"/>.</returns>
        DataSet RetrieveStatement(ICommand command);

        /// <summary>
        /// Executes and retrieves a result as a set of data for a query/stored procedure.
        /// </summary>
        /// <remarks>
        /// <para>This method is not intended to be used to fill a data-table, use the
        /// <see cref="System.Data.Common.DbDataAdapter.Fill(DataSet,string)"/>for retrieving the data if wanted 
        /// to fill a data-set in mass. For only one data reader, its quite simple to use, however more reader usage 
        /// at the time of the query could be conflictual.</para>
        /// </remarks>
        /// <param name="commands">One or more <see cref="ICommand"/>. Some commands may be in batch.</param>
        /// <returns>A data set filled with <see cref="DataTable"/>.</returns>
        DataSet RetrieveStatements(ICommands commands);

        /// <summary>
        /// Executes a SQL statement against the database and returns a datareader.
        /// </summary>
        /// <param name="command">The command to be executed.</param>
        /// <param name="action">
        /// The lambda expression to be executed within the loop of reading. 
        /// <para>Be aware that this expression enclosure needs to execute its statements
        /// pretty quickly or the SelectExecuteReader will also block processing until it finishes
        /// with an appropriate amount of data. Your pipe would be good to open then.</para>
        /// </param>
        void ExecuteReader(ICommand command, Action<IDataRecord> action);

        /// <summary>
        /// Executes a SQL statement within a text/query/procedure.
        /// </summary>
        /// <param name="command">The command to be executed.</param>
        /// <returns>First object field of the first row and first column.</returns>
        object ExecuteScalar(ICommand command);

        /// <summary>
        /// Executes a SQL statement within a text/query/procedure.
        /// </summary>
        /// <param name="command">The command to be executed.</param>
        /// <returns>The number of records afected by the statement.</returns>
        int ExecuteNonQuery(ICommand command);

        /// <summary>
        /// Executes an asynchronous SQL statement within a text/query/procedure.
        /// </summary>
        /// <param name="command">The command to be executed.</param>
        /// <returns>A task (a thenable) for asynchronous execution with the .Result.</returns>
        Task<int> ExecuteNonQueryAsync(ICommand command);

        /// <summary>
        /// Executes a SQL query and retrieves out each received object into a lambda expression.
        /// </summary>
        /// <param name="command">The command to be executed.</param>
        /// <param name="action">Lambda expression with the specific action to be applied to a received DataRow object.</param>
        void ExecuteQuery(ICommand command, Action<DataRow> action);

        /// <summary>
        /// Retrieves a specified singleton query object.
        /// </summary>
        /// <param name="command">The command to be executed.</param>
        /// <returns>A <see cref="DataRow"/>.</returns>
        DataRow ExecuteQuerySingleton(ICommand command);

        /// <summary>
        /// Executes a statement against the database.
        /// </summary>
        /// <param name="command">The command to be executed.</param>
        void ExecuteStatement(SqlCommand command);

        /// <summary>
        /// Executes and retrieves a result as a set of data for a query/stored procedure.
        /// </summary>
        /// <param name="command">The command to be executed.</param>
        /// <returns>A data set filled with <see cref="DataTable"/>.</returns>
        DataSet RetrieveStatement(SqlCommand command);

        /// <summary>
        /// Executes a SQL statement within a text/query/procedure.
        /// </summary>
        /// <param name="command">The command to be executed.</param>
        /// <returns>First object field of the first row and first column.</returns>
        object ExecuteScalar(SqlCommand command);
    }
}
