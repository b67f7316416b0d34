// Stand-in (stubs/SqlClient): a SQL Server connection that hands on to an Npgsql connection (see SqlServerSettings).
using System.Data;
using System.Data.Common;
using Npgsql;

namespace Microsoft.Data.SqlClient
{
    public sealed class SqlConnection : DbConnection
    {
        private string connectionString;

        public SqlConnection()
        {
        }

        public SqlConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        internal NpgsqlConnection Inner { get; private set; }

        public override string ConnectionString
        {
            get => connectionString;
            set
            {
                connectionString = value;
                Inner?.Dispose();
                Inner = new NpgsqlConnection(SqlServerSettings.ToNpgsql(value));
            }
        }

        public override string Database => Inner?.Database;

        public override string DataSource => SqlServerSettings.Host;

        public override string ServerVersion => Inner?.ServerVersion;

        public override ConnectionState State => Inner?.State ?? ConnectionState.Closed;

        public override void ChangeDatabase(string databaseName) => Inner.ChangeDatabase(databaseName.ToLowerInvariant());

        public override void Close() => Inner?.Close();

        public override void Open()
        {
            try
            {
                Inner.Open();
            }
            catch (Exception ex) when (SqlException.Translate(ex) is SqlException sqlException)
            {
                throw sqlException;
            }
        }

        public new SqlTransaction BeginTransaction() => (SqlTransaction)BeginDbTransaction(IsolationLevel.ReadCommitted);

        public new SqlTransaction BeginTransaction(IsolationLevel isolationLevel) => (SqlTransaction)BeginDbTransaction(isolationLevel);

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) =>
            new SqlTransaction(this, Inner.BeginTransaction(isolationLevel == IsolationLevel.Unspecified ? IsolationLevel.ReadCommitted : isolationLevel));

        public new SqlCommand CreateCommand() => new SqlCommand("", this);

        protected override DbCommand CreateDbCommand() => CreateCommand();

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Inner?.Dispose();
            }
            base.Dispose(disposing);
        }
    }

    public sealed class SqlTransaction : DbTransaction
    {
        private readonly SqlConnection connection;

        internal SqlTransaction(SqlConnection connection, NpgsqlTransaction inner)
        {
            this.connection = connection;
            Inner = inner;
        }

        internal NpgsqlTransaction Inner { get; }

        public new SqlConnection Connection => connection;

        protected override DbConnection DbConnection => connection;

        public override IsolationLevel IsolationLevel => Inner.IsolationLevel;

        public override void Commit() => Inner.Commit();

        public override void Rollback() => Inner.Rollback();

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Inner.Dispose();
            }
            base.Dispose(disposing);
        }
    }

    /// <summary>SQL Server error with its number: 53 server not found, 4060 database not found, 1205 deadlock.</summary>
    public sealed class SqlException : DbException
    {
        private SqlException(string message, int number, Exception inner) : base(message, inner)
        {
            Number = number;
        }

        public int Number { get; }

        internal static SqlException Translate(Exception ex)
        {
            switch (ex)
            {
                case SqlException sqlException:
                    return sqlException;
                case PostgresException pg when pg.SqlState == "3D000":
                    return new SqlException(pg.MessageText, 4060, ex);
                case PostgresException pg when pg.SqlState == "40P01":
                    return new SqlException(pg.MessageText, 1205, ex);
                case PostgresException pg:
                    return new SqlException(pg.MessageText + (pg.Position > 0 ? " (at " + pg.Position + ")" : ""), 50000, ex);
                case NpgsqlException npg when npg.InnerException is System.Net.Sockets.SocketException || npg.InnerException is TimeoutException:
                    return new SqlException("A network-related error occurred: the server was not found or was not accessible.", 53, ex);
                case System.Net.Sockets.SocketException _:
                    return new SqlException("A network-related error occurred: the server was not found or was not accessible.", 53, ex);
                default:
                    return null;
            }
        }
    }
}
