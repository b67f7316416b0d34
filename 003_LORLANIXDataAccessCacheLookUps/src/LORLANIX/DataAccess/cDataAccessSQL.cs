using LORLANIX.ClassInterfaces;
using LORLANIX.Utils.Logging;
using Microsoft.Data.SqlClient;
using System;
using System.Data;

namespace LORLANIX.DataAccess
{
    /// <summary>
    /// Connects, retrieves and saves data
    /// </summary>
    public sealed class cDataAccessSQL : IDataAccess
    {
        /// <summary>
        /// One logger is shared by every instance of this class.
        /// </summary>
        private static readonly ILogger Log = Utils.Logging.Log.GetLogger();
        /// <summary>
        /// Caps how many times error 1205 (the session was picked as a deadlock victim) is retried.
        /// The same value is also used as the CommandTimeout, in seconds, for the stored procedure
        /// calls and for the combined query in RetrieveStatements.
        /// </summary>
        private const int DEAD_LOCK_ATTEMPTS = 10;
        /// <summary>
        /// This counter is shared by every method on this instance. It counts consecutive deadlock
        /// retries and is set back to zero after any call that succeeds, so one retry budget covers
        /// whichever calls happen to deadlock in a row.
        /// </summary>
        private int DeadlockCount;

        /// <summary>
        /// Construct a new data access layer object
        /// </summary>
        /// <param name="serverName"></param>
        /// <param name="databaseName"></param>
        internal cDataAccessSQL(string serverName, string databaseName)
        {
            DeadlockCount = 0;
            ServerName = serverName;
            DatabaseName = databaseName;
            // The server and database names go into the string exactly as given.
            // MultipleActiveResultSets lets one connection keep several readers open at once.
            // Connection Timeout limits how long Open waits, here 30 seconds.
            ConnectionString = $"Data Source={ServerName};Initial Catalog={DatabaseName};Persist Security Info=True;User ID=app_user;Password=YOUR_PASSWORD_HERE;MultipleActiveResultSets=True;TrustServerCertificate=True;Connection Timeout=30";
        }

        /// <summary>
        /// The name of the sql database server. Only applicable for sql data source types.
        /// </summary>
        public string ServerName { get; }

        /// <summary>
        /// The name of the database on the name server. Only applicable for sql data source types.
        /// </summary>
        public string DatabaseName { get; }

        /// <summary>
        /// The connection string to the sql database.
        /// </summary>
        public string ConnectionString { get; }
        /// <summary>
        /// Every caller gets a connection that is already open and is responsible for disposing it.
        /// SqlClient connection pooling keeps these repeated opens cheap.
        /// </summary>
        private SqlConnection CreateConnection()
        {
            SqlConnection connection = new SqlConnection(ConnectionString);
            connection.Open();
            return connection;
        }

        /// <summary>
        /// Deterimines if the database connection is valid.
        /// </summary>
        /// <returns></returns>
        public bool CheckConnect()
        {
            // Opens and at once closes a connection. Any failure is logged and reported as false,
            // never thrown.
            try
            {
                using (CreateConnection()) { }
            }
            catch (SqlException e)
            {
                // Error 53 is logged as server not found and 4060 as database not found. Any other
                // SQL error is logged unchanged.
                if (e.Number == 53)
                {
                    Log.Exception(new WinRecsException(eWinRecsExceptionType.FAIL_ACTION, "Server could not be found.", e));
                }
                else if (e.Number == 4060)
                {
                    Log.Exception(new WinRecsException(eWinRecsExceptionType.FAIL_ACTION, "Database could not be found.", e));
                }
                else
                {
                    Log.Exception(e);
                }
                return false;
            }
            catch (Exception e)
            {
                Log.Exception(e);
                return false;
            }

            return true;
        }

        /// <summary>
        /// wrapper for stored procedure NewRecordKey  Obtain the next key for the database.
        /// </summary>
        /// <returns></returns>
        public long GetNextRecordKey()
        {
            // Each key method calls its own stored procedure and reads the new key from that
            // procedure's return value.
            return DoGetNextKey("NewRecordKey");
        }

        /// <summary>
        /// wrapper for stored procedure NewLookUpKey Obtain the next key for the database.
        /// </summary>
        /// <returns></returns>
        public long GetNextLookUpKey()
        {
            return DoGetNextKey("NewLookUpKey");
        }

        /// <summary>
        /// wrapper for stored procedure NewBatchKey  Obtain the next key for the database.
        /// </summary>
        /// <returns></returns>
        public long GetNextBatchKey()
        {
            return DoGetNextKey("NewBatchKey");
        }

        /// <summary>
        /// Obtain the next chart number for the bill record
        /// </summary>
        /// <returns></returns>
        public string GetNewChartNumberDefault()
        {
            try
            {
                using (SqlConnection connection = CreateConnection())
                {
                    // The procedure hands back the chart number in an output parameter of up to 50
                    // characters. Failures are logged and rethrown, and there is no deadlock retry
                    // here.
                    using (SqlCommand storedProc = new SqlCommand("NewChartNumber", connection))
                    {
                        storedProc.CommandType = CommandType.StoredProcedure;
                        storedProc.CommandTimeout = DEAD_LOCK_ATTEMPTS;
                        storedProc.Parameters.Add("@newChart", SqlDbType.VarChar, 50).Direction = ParameterDirection.Output;
                        storedProc.ExecuteNonQuery();
                        return storedProc.Parameters["@newChart"].Value.ToString();
                    }
                }
            }
            catch (Exception e)
            {
                throw Log.Exception(e);
            }
        }

        /// <summary>
        /// Obtain the next encounter number for the bill record
        /// </summary>
        /// <returns></returns>
        public string GetNewEncountertNumberDefault(eModuleType moduleType, long InstitutionKey)
        {
            try
            {
                using (SqlConnection connection = CreateConnection())
                {
                    // The module type is sent as its integer value, together with the institution.
                    // The number is read from an output parameter of up to 50 characters.
                    using (SqlCommand storedProc = new SqlCommand("NewEncounterNumber", connection))
                    {
                        storedProc.CommandType = CommandType.StoredProcedure;
                        storedProc.CommandTimeout = DEAD_LOCK_ATTEMPTS;
                        storedProc.Parameters.Add("@moduleType", SqlDbType.Int).Value = (int)moduleType;
                        storedProc.Parameters.Add("@institutionNumber", SqlDbType.Int).Value = InstitutionKey;
                        storedProc.Parameters.Add("@newEncounter", SqlDbType.VarChar, 50).Direction = ParameterDirection.Output;
                        storedProc.ExecuteNonQuery();
                        return storedProc.Parameters["@newEncounter"].Value.ToString();
                    }
                }
            }
            catch (Exception e)
            {
                throw Log.Exception(e);
            }
        }


        /// <summary>
        /// Obtain a new unique registration number for cancer.
        /// </summary>
        /// <param name="institutionNumber"></param>
        /// <returns></returns>
        public string GetNewUniqueRegistrationDefault_CCRS(string institutionNumber, string useDate)
        {
            try
            {
                using (SqlConnection connection = CreateConnection())
                {
                    using (SqlCommand storedProc = new SqlCommand("NextUniqueID_CCRS", connection))
                    {
                        storedProc.CommandType = CommandType.StoredProcedure;
                        storedProc.CommandTimeout = DEAD_LOCK_ATTEMPTS;
                        // The parameter sizes are 5 characters for the institution and 8 for the
                        // date.
                        storedProc.Parameters.Add("@institutionNumber", SqlDbType.VarChar, 5).Value = institutionNumber;
                        storedProc.Parameters.Add("@UDate", SqlDbType.VarChar, 8).Value = useDate;
                        storedProc.Parameters.Add("@uniqueID", SqlDbType.VarChar, 50).Direction = ParameterDirection.Output;
                        storedProc.ExecuteNonQuery();
                        return storedProc.Parameters["@uniqueID"].Value.ToString();
                    }
                }
            }
            catch (Exception e)
            {
                throw Log.Exception(e);
            }
        }

        /// <summary>
        /// Execute a non-reader command against the database that does not return any information.
        /// </summary>
        /// <param name="command">The command to execute against the database</param>
        public void ExecuteStatement(ICommand command)
        {
            try
            {
                // A null or blank command does nothing but still counts as a success, so the
                // deadlock counter is reset.
                if (command != null && command.CommandText.Trim().Length > 0)
                {
                    using (SqlConnection connection = CreateConnection())
                    {
                        using (SqlCommand storedProc = cCreateCommandSQL.Create(connection, command, null))
                        {
                            storedProc.ExecuteNonQuery();
                        }
                    }
                    // The command is disposed only after it has run successfully. On a deadlock it
                    // stays alive so the retry can send it again.
                    command.Dispose();
                }
                DeadlockCount = 0;
            }
            catch (SqlException e)
            {
                // The retry is a recursive call that opens a new connection. The counter goes up
                // after the warning is logged, so the first retry reports attempt 0.
                if (e.Number == 1205 && DeadlockCount < DEAD_LOCK_ATTEMPTS)
                {
                    Log.Warning($"SQL Deadlock encountered in {nameof(cDataAccess)}.{nameof(cDataAccessSQL.ExecuteStatement)}; retrying attempt number {DeadlockCount}");
                    DeadlockCount++;
                    ExecuteStatement(command);
                }
                else
                {
                    throw Log.Exception(e);
                }
            }
            catch (Exception e)
            {
                throw Log.Exception(e);
            }
        }

        /// <summary>
        /// Execute a nun-reader command, wrapped in a transaction, to ensure only successful commands execute
        /// </summary>
        /// <param name="commands">A list of commands to execute as an atomic operation with respect to the database.</param>
        public void ExecuteStatements(ICommands commands)
        {
            // All commands share one connection and one transaction, so either all of them apply
            // or none do.
            using (SqlConnection connection = CreateConnection())
            {
                using (SqlTransaction transaction = connection.BeginTransaction())
                {
                    try
                    {
                        foreach (ICommand command in commands)
                        {
                            // Null or blank entries are skipped, not treated as errors.
                            if (command != null && !string.IsNullOrWhiteSpace(command.CommandText))
                            {
                                using (SqlCommand storedProc = cCreateCommandSQL.Create(connection, command, transaction))
                                {
                                    storedProc.ExecuteNonQuery();
                                }
                            }
                        }
                        // The commit comes before the commands are disposed. If a deadlock happens
                        // earlier, the commands are still usable for the retry.
                        transaction.Commit();
                        commands.Dispose();
                        DeadlockCount = 0;
                    }
                    catch (SqlException e)
                    {
                        // The rollback happens before any retry, so the retry starts again with a
                        // new transaction on a new connection and repeats the whole list.
                        if (transaction.Connection != null) transaction.Rollback();
                        if (e.Number == 1205 && DeadlockCount < DEAD_LOCK_ATTEMPTS)
                        {
                            Log.Warning($"SQL Deadlock encountered in {nameof(cDataAccess)}.{nameof(cDataAccessSQL.ExecuteStatements)}; retrying attempt number {DeadlockCount}");
                            DeadlockCount++;
                            ExecuteStatements(commands);
                        }
                        else
                        {
                            Log.Exception(e);
                            throw;
                        }
                    }
                    catch (Exception e)
                    {
                        Log.Exception(e);
                        transaction.Rollback();
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Execute a command against the database that returns a set of data, usually a select statement.
        /// </summary>
        /// <param name="command">The statement to execute against the database.</param>
        /// <returns>A dataset generated by executing the statement.</returns>
        public DataSet RetrieveStatement(ICommand command)
        {
            // On failure this returns null instead of throwing, so callers must check for null.
            try
            {
                DataSet dataSet = new DataSet();
                using (SqlConnection connection = CreateConnection())
                {
                    using (SqlCommand storedProc = cCreateCommandSQL.Create(connection, command, null))
                    {
                        using (SqlDataAdapter adapter = new SqlDataAdapter(storedProc))
                        {
                            adapter.Fill(dataSet);
                        }
                    }
                }
                DeadlockCount = 0;
                return dataSet;
            }
            catch (SqlException e)
            {
                if (e.Number == 1205 && DeadlockCount < DEAD_LOCK_ATTEMPTS)
                {
                    DeadlockCount++;
                    Log.Warning($"SQL Deadlock encountered in {nameof(cDataAccess)}.{nameof(cDataAccessSQL.RetrieveStatement)}; retrying attempt number {DeadlockCount}");
                    // The retry sends the same command again on a new connection.
                    return RetrieveStatement(command);
                }

                Log.Exception(e);
                return null;
            }
            catch (Exception e)
            {
                Log.Exception(e);
                return null;
            }
        }
        /// <summary>
        /// Execute a command against the database that returns a set of data, usually a select statement.
        /// </summary>
        /// <param name="commands">The statements to combine and execute against the database.</param>
        /// <returns>A dataset generated by executing the statement.</returns>
        public DataSet RetrieveStatements(ICommands commands)
        {
            try
            {
                // All commands are joined into one batch and sent in a single round trip.
                DataSet resultSet = new DataSet();
                using (SqlConnection connection = CreateConnection())
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        using (SqlDataAdapter adapter = new SqlDataAdapter())
                        {
                            // The adapter names result sets Table, Table1, Table2 and so on. This
                            // index follows the non-null commands so each command's TableName is
                            // applied to its own result. For example, with three commands where
                            // the second has TableName "Visits", result "Table1" becomes "Visits".
                            // This only lines up if each command returns exactly one result set.
                            int tableNumber = 0;
                            foreach (ICommand command in commands)
                            {
                                if (command != null)
                                {
                                    // Each text ends with a semicolon, and every command's
                                    // parameters go into the one SqlCommand. Parameter names must
                                    // therefore not repeat across commands.
                                    cmd.CommandText += command.CommandText + ";";
                                    cCreateCommandSQL.AddParameter(command, cmd);
                                    string tableName = "Table";
                                    if (tableNumber > 0)
                                    {
                                        tableName += tableNumber.ToString();
                                    }

                                    // Commands without a TableName keep the adapter's default
                                    // name.
                                    if (command.TableName.Length > 0)
                                    {
                                        adapter.TableMappings.Add(tableName, command.TableName);
                                    }
                                    tableNumber++;
                                }
                            }
                            cmd.Connection = connection;
                            cmd.CommandTimeout = DEAD_LOCK_ATTEMPTS;
                            cmd.CommandType = CommandType.Text;
                            adapter.SelectCommand = cmd;
                            adapter.Fill(resultSet);
                        }
                    }
                }
                // The commands are disposed only after success, so a deadlock retry can rebuild
                // the batch from them.
                commands.Dispose();
                DeadlockCount = 0;
                return resultSet;
            }
            catch (SqlException e)
            {
                if (e.Number == 1205 && DeadlockCount < DEAD_LOCK_ATTEMPTS)
                {
                    DeadlockCount++;
                    Log.Warning($"SQL Deadlock encountered in {nameof(cDataAccess)}.{nameof(cDataAccessSQL.RetrieveStatements)}; retrying attempt number {DeadlockCount}");
                    return RetrieveStatements(commands);
                }

                Log.Exception(e);
                return null;
            }
            catch (Exception e)
            {
                Log.Exception(e);
                return null;
            }
        }

        /// <summary>
        /// Execute a sql reader command against the database
        /// </summary>
        /// <param name="command">The sql reader command</param>
        /// <param name="action">Executed for each row in the results from the command</param>
        public void ExecuteReader(ICommand command, Action<IDataRecord> action)
        {
            try
            {
                using (SqlConnection connection = CreateConnection())
                {
                    using (SqlCommand storedProc = cCreateCommandSQL.Create(connection, command, null))
                    {
                        // The action is given the live reader. A record is valid only during that
                        // one call and must not be kept.
                        using (SqlDataReader reader = storedProc.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                action(reader);
                            }
                        }
                    }
                }
                DeadlockCount = 0;
            }
            catch (SqlException e)
            {
                if (e.Number == 1205 && DeadlockCount < DEAD_LOCK_ATTEMPTS)
                {
                    DeadlockCount++;
                    Log.Warning($"SQL Deadlock encountered in {nameof(cDataAccess)}.{nameof(cDataAccessSQL.ExecuteReader)}; retrying attempt number {DeadlockCount}");
                    // The retry runs the query again from the start. Rows already passed to the
                    // action before the deadlock can be passed again.
                    ExecuteReader(command, action);
                }
                else
                {
                    // Errors here are logged and swallowed, so the caller cannot tell a failure
                    // from an empty result.
                    Log.Exception(e);
                }
            }
            catch (Exception e)
            {
                Log.Exception(e);
            }

        }

        /// <summary>
        /// Executes an adhoc SQL query, and executes each resulting row through a given action.
        /// </summary>
        /// <param name="command">The SQL query</param>
        /// <param name="action">This action will be provided a row by row context for each result returned</param>
        public void ExecuteQuery(ICommand command, Action<DataRow> action)
        {
            // Only the first result set is read. A failed query gives null, which is treated the
            // same as no rows.
            using (DataSet ds = RetrieveStatement(command))
            {
                if (ds == null || ds.Tables.Count == 0)
                {
                    return;
                }

                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    action(row);
                }
            }

        }

        /// <summary>
        /// Executes a query and returns the first row of its first result set.
        /// </summary>
        /// <param name="command">The SQL query</param>
        /// <returns>The first row of the first result set, or null if there is none</returns>
        public DataRow ExecuteQuerySingleton(ICommand command)
        {
            using (DataSet ds = RetrieveStatement(command))
            {
                if (ds == null || ds.Tables.Count == 0)
                {
                    return null;
                }

                DataTable result = ds.Tables[0];
                // The table is copied so the returned row stays usable after the data set is
                // disposed.
                return result.Rows.Count == 0 ? null : result.Copy().Rows[0];
            }
        }

        /// <summary>
        /// Executes a query and returns the first column of the first row of its result.
        /// </summary>
        /// <param name="command">The SQL query</param>
        /// <returns>The single result value, or null if it is a database null</returns>
        public object ExecuteScalar(ICommand command)
        {
            try
            {
                object value = null;
                using (SqlConnection connection = CreateConnection())
                {
                    using (SqlCommand storedProc = cCreateCommandSQL.Create(connection, command, null))
                    {
                        value = storedProc.ExecuteScalar();
                    }
                }
                DeadlockCount = 0;
                // A database null becomes null. Null is also returned when there are no rows and
                // when the call fails.
                if (value == DBNull.Value)
                {
                    value = null;
                }
                return value;
            }
            catch (SqlException e)
            {
                if (e.Number == 1205 && DeadlockCount < DEAD_LOCK_ATTEMPTS)
                {
                    DeadlockCount++;
                    Log.Warning($"SQL Deadlock encountered in {nameof(cDataAccess)}.{nameof(cDataAccessSQL.ExecuteScalar)}; retrying attempt number {DeadlockCount}");
                    return ExecuteScalar(command);
                }

                Log.Exception(e);
                return null;
            }
            catch (Exception e)
            {
                Log.Exception(e);
                return null;
            }
        }

        /// <summary>
        /// Creates a connection command.
        /// </summary>
        /// <returns></returns>
        public IDbCommand CreateCommand()
        {
            // The connection opened here is not disposed by this class. Whoever uses the command
            // owns it through the command's Connection.
            return CreateConnection().CreateCommand();
        }

        /// <summary>
        /// Execute a sql command that returns no information against the database.
        /// </summary>
        /// <param name="command">The sql command to execute</param>
        /// <returns>The number of rows updated.</returns>
        public int ExecuteNonQuery(ICommand command)
        {
            try
            {
                using (SqlConnection connection = CreateConnection())
                {
                    using (SqlCommand storedProc = cCreateCommandSQL.Create(connection, command, null))
                    {
                        // There is no deadlock retry in this method. Every error is logged and
                        // rethrown.
                        return storedProc.ExecuteNonQuery();
                    }
                }
            }
            catch (SqlException e)
            {
                throw Log.Exception(e);
            }
            catch (Exception e)
            {
                throw Log.Exception(e);
            }
        }

        /// <summary>
        /// Execute a sql command that returns no information against the database.
        /// </summary>
        /// <param name="command">The sql command to execute</param>
        /// <returns>The number of rows affected.</returns>
        public async System.Threading.Tasks.Task<int> ExecuteNonQueryAsync(ICommand command)
        {
            try
            {
                using (var connection = CreateConnection())
                using (var sqlCommand = cCreateCommandSQL.Create(connection, command, null))
                {
                    // Only the execution is asynchronous. The connection is opened synchronously
                    // in CreateConnection.
                    return await sqlCommand.ExecuteNonQueryAsync();
                }
            }
            catch (SqlException e)
            {
                throw Log.Exception(e);
            }
            catch (Exception e)
            {
                throw Log.Exception(e);
            }
        }


        /// <summary>
        /// Generic worker function for obtaining next key information from the datatabase.
        /// </summary>
        /// <param name="execute"></param>
        /// <returns></returns>
        private long DoGetNextKey(string execute)
        {
            try
            {
                using (SqlConnection connection = CreateConnection())
                {
                    using (SqlCommand storedProc = new SqlCommand(execute, connection))
                    {
                        storedProc.CommandType = CommandType.StoredProcedure;
                        storedProc.CommandTimeout = DEAD_LOCK_ATTEMPTS;
                        // The key comes back as the procedure's return value. A value that cannot
                        // be parsed as a long is raised as an exception.
                        storedProc.Parameters.Add("return_value", SqlDbType.BigInt).Direction = ParameterDirection.ReturnValue;
                        storedProc.ExecuteNonQuery();
                        if (!long.TryParse(storedProc.Parameters["return_value"].Value.ToString(), out long recordKey))
                        {
                            throw Log.Exception(new WinRecsException(eWinRecsExceptionType.FAIL_ACTION, "Invalid return value from stored procedure: " + storedProc.CommandText));
                        }
                        return recordKey;
                    }
                }
            }
            catch (Exception e)
            {
                throw Log.Exception(e);
            }
        }

        /// <summary>
        /// There is nothing to release here, because each method opens and disposes its own
        /// connection.
        /// </summary>
        public void Dispose()
        {
        }


        /// <summary>
        /// Execute a sql command.
        /// </summary>
        /// <param name="command">The sql command to execute</param>
        public void ExecuteStatement(SqlCommand command)
        {
            try
            {
                // The SqlCommand overloads take ownership of the caller's command. They attach a
                // new connection to it and dispose it once it has run.
                if (command != null && command.CommandText.Trim().Length > 0)
                {
                    using (SqlConnection connection = CreateConnection())
                    {
                        using (command)
                        {
                            command.Connection = connection;
                            command.ExecuteNonQuery();
                        }
                    }
                }
                DeadlockCount = 0;
            }
            catch (SqlException e)
            {
                if (e.Number == 1205 && DeadlockCount < DEAD_LOCK_ATTEMPTS)
                {
                    Log.Warning($"SQL Deadlock encountered in {nameof(cDataAccess)}.{nameof(cDataAccessSQL.ExecuteStatement)}; retrying attempt number {DeadlockCount}");
                    DeadlockCount++;
                    // The retry sends the same command object again.
                    ExecuteStatement(command);
                }
                else
                {
                    throw Log.Exception(e);
                }
            }
            catch (Exception e)
            {
                throw Log.Exception(e);
            }
        }

        /// <summary>
        /// Execute a command against the database that returns a set of data, usually a select statement.
        /// </summary>
        /// <param name="command">The statement to execute against the database.</param>
        /// <returns>A dataset generated by executing the statement.</returns>
        public DataSet RetrieveStatement(SqlCommand command)
        {
            // The command's Connection is replaced with a new open connection on each call.
            try
            {
                DataSet dataSet = new DataSet();
                using (SqlConnection connection = CreateConnection())
                {
                    using (command)
                    {
                        command.Connection = connection;
                        using (SqlDataAdapter adapter = new SqlDataAdapter(command))
                        {
                            adapter.Fill(dataSet);
                        }
                    }
                }
                DeadlockCount = 0;
                return dataSet;
            }
            catch (SqlException e)
            {
                if (e.Number == 1205 && DeadlockCount < DEAD_LOCK_ATTEMPTS)
                {
                    DeadlockCount++;
                    Log.Warning($"SQL Deadlock encountered in {nameof(cDataAccess)}.{nameof(cDataAccessSQL.RetrieveStatement)}; retrying attempt number {DeadlockCount}");
                    return RetrieveStatement(command);
                }

                // Returns null on failure, like the ICommand overload.
                Log.Exception(e);
                return null;
            }
            catch (Exception e)
            {
                Log.Exception(e);
                return null;
            }
        }

        /// <summary>
        /// Executes a command and returns the first column of the first row of its result.
        /// </summary>
        /// <param name="command">The sql command to execute</param>
        /// <returns>The single result value, or null if it is a database null</returns>
        public object ExecuteScalar(SqlCommand command)
        {
            try
            {
                object value = null;
                using (SqlConnection connection = CreateConnection())
                {
                    using (command)
                    {
                        command.Connection = connection;
                        value = command.ExecuteScalar();
                    }
                }
                DeadlockCount = 0;
                // A database null becomes null, so null means no value, no row or an error.
                if (value == DBNull.Value)
                {
                    value = null;
                }
                return value;
            }
            catch (SqlException e)
            {
                if (e.Number == 1205 && DeadlockCount < DEAD_LOCK_ATTEMPTS)
                {
                    DeadlockCount++;
                    Log.Warning($"SQL Deadlock encountered in {nameof(cDataAccess)}.{nameof(cDataAccessSQL.ExecuteScalar)}; retrying attempt number {DeadlockCount}");
                    return ExecuteScalar(command);
                }

                Log.Exception(e);
                return null;
            }
            catch (Exception e)
            {
                Log.Exception(e);
                return null;
            }
        }
    }

}
