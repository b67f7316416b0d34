// Stand-in (stubs/SqlClient): SQL Server can't be had here. Every server name in a connection string maps to the
// PostgreSQL host from these settings (environment variables, default: this machine); the database name picks the database.
using System.Data.Common;
using Npgsql;

namespace Microsoft.Data.SqlClient
{
    internal static class SqlServerSettings
    {
        internal static string Host => Setting("WINRECS_PGHOST", "localhost");
        internal static string Port => Setting("WINRECS_PGPORT", "5432");
        internal static string User => Setting("WINRECS_PGUSER", "winrecs");
        internal static string Password => Setting("WINRECS_PGPASSWORD", "winrecs");

        private static string Setting(string name, string fallback)
        {
            string value = Environment.GetEnvironmentVariable(name);
            return string.IsNullOrWhiteSpace(value) ? fallback : value;
        }

        /// <summary>Turns a SQL Server connection string into an Npgsql one for the same database name.</summary>
        internal static string ToNpgsql(string sqlServerConnectionString)
        {
            DbConnectionStringBuilder source = new DbConnectionStringBuilder { ConnectionString = sqlServerConnectionString ?? "" };
            string database = null;
            int timeout = 30;
            foreach (string key in new[] { "Initial Catalog", "Database" })
            {
                if (source.TryGetValue(key, out object value) && !string.IsNullOrWhiteSpace(value?.ToString()))
                {
                    database = value.ToString();
                }
            }
            foreach (string key in new[] { "Connection Timeout", "Connect Timeout", "Timeout" })
            {
                if (source.TryGetValue(key, out object value) && int.TryParse(value?.ToString(), out int t))
                {
                    timeout = Math.Max(1, t);
                }
            }
            NpgsqlConnectionStringBuilder target = new NpgsqlConnectionStringBuilder
            {
                Host = Host,
                Port = int.Parse(Port),
                Username = User,
                Password = Password,
                Database = (database ?? "winrecs").ToLowerInvariant(),
                Timeout = Math.Min(timeout, 1024),
                Pooling = true,
            };
            return target.ConnectionString;
        }
    }
}
