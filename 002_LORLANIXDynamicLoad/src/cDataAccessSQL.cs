/*
 * Executes ICommand and ICommands against SQL Server. Every call opens a new connection from
 * ConnectionString and closes it before returning. Each method turns its commands into SqlCommand
 * objects through cCreateCommandSQL.Create. Only ExecuteStatements runs its commands inside one
 * transaction, committing after all of them succeed and rolling back otherwise. Several methods
 * wrap failures in a SystemException that carries the original as its inner exception.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Microsoft.Data.SqlClient;

namespace LORLANIX.DynamicLoad {
    /*
     * Class for handling all Access to the SQL Server Database.
     */
    public class cDataAccessSQL : IDataAccess, IDisposable {

        internal cDataAccessSQL(string serverName, string databaseName) {
            this.ServerName = serverName;
            this.DatabaseName = databaseName;
            // Builds the connection string once from the two names, with multiple active result
            // sets, TrustServerCertificate and a 30-second connect timeout.
            this.ConnectionString = $"Data Source={ServerName};Initial Catalog={DatabaseName};Persist Security Info=True;User ID=<db-user>;Password=<db-password>;MultipleActiveResultSets=True;TrustServerCertificate=True;Connection Timeout=30;";
        }

        public string ServerName { get; }
        public string DatabaseName { get; }
        public string ConnectionString { get; }

        /// <summary>
        /// The caller owns the open connection returned here; every public method disposes it
        /// through a using block.
        /// </summary>
        private SqlConnection CreateConnection() {
            SqlConnection sqlConnection = new SqlConnection(ConnectionString);
            sqlConnection.Open();
            return sqlConnection;
        }

        /// <summary>
        /// Opens and immediately closes a connection to prove the settings work. SQL error 53 is
        /// reported as a missing server, 4060 as a missing database, and any other SqlException as
        /// an unexpected error.
        /// </summary>
        public void Connect() {
            try {
                using (CreateConnection()) { }
            } catch (SqlException Sex) {
                if (Sex.Number == 53) {
                    throw new SystemException("Server could not be found.", Sex);
                } else if (Sex.Number == 4060) {
                    throw new SystemException("Database could not be found.", Sex);
                }
                throw new SystemException("Encountered Unexpected Error.", Sex);
            }
        }

        public long GetNextRecordKey() {
            return 0;
        }

        public long GetNextLookUpKey() {
            return 0;
        }

        public void ExecuteStatement(ICommand command) {

            using (SqlConnection sqlConnection = CreateConnection()) {

                using (SqlCommand sqlCommand = cCreateCommandSQL.Create(sqlConnection, command, null)) {

                    sqlCommand.ExecuteNonQuery();

                    // Disposes the ICommand only after the statement has run.
                    command.Dispose();

                }
            }
        }
        public void ExecuteStatements(ICommands commands) {

            using (SqlConnection sqlConnection = CreateConnection()) {

                using (SqlTransaction sqlTransaction = sqlConnection.BeginTransaction()) {

                    using (commands) {

                        try {

                            // Null entries, and commands whose blank text makes Create return
                            // null, are skipped rather than failing the batch.
                            foreach (ICommand command in commands) {
                                if (command != null) {
                                    using (SqlCommand sqlCommand = cCreateCommandSQL.Create(sqlConnection, command, sqlTransaction)) {

                                        if (sqlCommand != null) {
                                            sqlCommand.ExecuteNonQuery();
                                        }
                                    }
                                }
                            }

                            // Commits only after every command has run, so a failure in any one of
                            // them undoes the earlier ones.
                            sqlTransaction.Commit();

                        } catch (Exception ex) {
                            // Connection becomes null once the transaction has been committed or
                            // rolled back, so Rollback is attempted only while the transaction is
                            // still live.
                            if (sqlTransaction.Connection != null) sqlTransaction.Rollback();
                            throw new SystemException("Encountered Unexpected Error.", ex);
                        }

                    }
                }
            }
        }

        public DataSet RetrieveStatement(ICommand command) {

            try {

                DataSet dataSet = new DataSet();

                using (SqlDataAdapter sqlDataAdapter = new SqlDataAdapter()) {

                    using (SqlConnection sqlConnection = CreateConnection()) {

                        using (SqlCommand sqlCommand = cCreateCommandSQL.Create(sqlConnection, command, null)) {

                            using (command) {

                                sqlDataAdapter.SelectCommand = sqlCommand;
                                // With no table name given, Fill names the result tables Table,
                                // Table1 and so on when the command returns several result sets.
                                sqlDataAdapter.Fill(dataSet);
                            }
                        }
                    }
                }
                return dataSet;
            } catch (Exception Ex) {
                throw new SystemException("Encountered Unexpected Error.", Ex);
            }
        }
        public DataSet RetrieveStatements(ICommands commands) {

            /* Build an empty dataSet to hold the resulting dataTables. */
            DataSet dataSet = new DataSet();

            /* Open a connection to the database. */
            using (SqlConnection sqlConnection = CreateConnection()) {

                /* Commands read so far, used to number default table names. */
                List<ICommand> readCommands = new List<ICommand>();

                /* cycle through statements to be executed. */
                foreach (ICommand command in commands) {

                    if (command != null) {

                        // Adding the command before naming makes the count one-based and counts
                        // only non-null commands, so the third non-null command with no TableName
                        // fills Table3. Commands that share a TableName append their rows to the
                        // same DataTable.
                        readCommands.Add(command);

                        // All commands share the connection that is already open, and Fill leaves
                        // it open because it did not open it itself. No transaction surrounds
                        // these reads.
                        using (SqlCommand sqlCommand = cCreateCommandSQL.Create(sqlConnection, command, null)) {

                            /* Build a DataAdapter that may manage the opening and closing of the connection 
                             * while retrieving records from the database. */
                            using (SqlDataAdapter sqlDataAdapter = new SqlDataAdapter(sqlCommand)) {

                                /* Attach the connection for which we just built. */
                                sqlCommand.Connection = sqlConnection;

                                /* If the SQL statement does not have a tableName, add a default name. */
                                if (string.IsNullOrWhiteSpace(command.TableName)) {
                                    /* query needs to have table name added. */
                                    sqlDataAdapter.Fill(dataSet, $"Table{readCommands.Count}");

                                } else {
                                    /* Add the result of the query to the dataset.  */
                                    sqlDataAdapter.Fill(dataSet, command.TableName);
                                }
                            }
                        }

                    }
                }
                return dataSet;
            }
        }

        public void ExecuteReader(ICommand command, Action<IDataReader> action) {

            using (SqlConnection sqlConnection = CreateConnection()) {

                using (SqlCommand sqlCommand = cCreateCommandSQL.Create(sqlConnection, command, null)) {

                    using (SqlDataReader sqlDataReader = sqlCommand.ExecuteReader()) {

                        // The action runs once per row while the reader and connection are open,
                        // so it must copy what it needs rather than keep the reader. Exceptions
                        // from here are not wrapped.
                        while (sqlDataReader.Read()) {
                            action(sqlDataReader);
                        }
                    }
                }
            }
        }

        public object ExecuteScalar(ICommand command) {

            try {

                using (SqlConnection sqlConnection = CreateConnection()) {

                    using (SqlCommand sqlCommand = cCreateCommandSQL.Create(sqlConnection, command, null)) {

                        // Returns the first column of the first row, or null when the query
                        // returns no rows.
                        return sqlCommand.ExecuteScalar();
                    }
                }
            } catch (Exception Ex) {
                throw new SystemException("Encountered Unexpected Error.", Ex);
            }
        }

        /// <summary>
        /// Has nothing to release, because each method opens and closes its own connection.
        /// </summary>
        public void Dispose() {
        }
    }
}
