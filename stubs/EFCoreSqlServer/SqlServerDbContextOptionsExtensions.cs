// Stand-in (stubs/EFCoreSqlServer): SQL Server can't be had here. UseSqlServer hands on to Npgsql's EF Core provider with
// the connection string mapped as the SqlClient stand-in maps it, and passes every command through the same T-SQL
// translation (names fold to lower case, raw T-SQL from ExecuteSqlRaw / FromSqlRaw becomes PostgreSQL).
using System.Data.Common;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore.Diagnostics;
using Npgsql.EntityFrameworkCore.PostgreSQL.Infrastructure;

namespace Microsoft.EntityFrameworkCore
{
    public static class SqlServerDbContextOptionsExtensions
    {
        public static DbContextOptionsBuilder UseSqlServer(this DbContextOptionsBuilder optionsBuilder, string connectionString, Action<NpgsqlDbContextOptionsBuilder> sqlServerOptionsAction = null) =>
            optionsBuilder.UseNpgsql(SqlServerSettings.ToNpgsql(connectionString), sqlServerOptionsAction).AddInterceptors(new TSqlCommandInterceptor());

        public static DbContextOptionsBuilder<TContext> UseSqlServer<TContext>(this DbContextOptionsBuilder<TContext> optionsBuilder, string connectionString, Action<NpgsqlDbContextOptionsBuilder> sqlServerOptionsAction = null)
            where TContext : DbContext =>
            (DbContextOptionsBuilder<TContext>)UseSqlServer((DbContextOptionsBuilder)optionsBuilder, connectionString, sqlServerOptionsAction);
    }

    internal sealed class TSqlCommandInterceptor : DbCommandInterceptor
    {
        private static void Translate(DbCommand command) => command.CommandText = TSql.Translate(command.CommandText);

        public override InterceptionResult<DbDataReader> ReaderExecuting(DbCommand command, CommandEventData eventData, InterceptionResult<DbDataReader> result)
        {
            Translate(command);
            return result;
        }

        public override InterceptionResult<int> NonQueryExecuting(DbCommand command, CommandEventData eventData, InterceptionResult<int> result)
        {
            Translate(command);
            return result;
        }

        public override InterceptionResult<object> ScalarExecuting(DbCommand command, CommandEventData eventData, InterceptionResult<object> result)
        {
            Translate(command);
            return result;
        }

        public override Task<InterceptionResult<DbDataReader>> ReaderExecutingAsync(DbCommand command, CommandEventData eventData, InterceptionResult<DbDataReader> result, CancellationToken cancellationToken = default)
        {
            Translate(command);
            return Task.FromResult(result);
        }

        public override Task<InterceptionResult<int>> NonQueryExecutingAsync(DbCommand command, CommandEventData eventData, InterceptionResult<int> result, CancellationToken cancellationToken = default)
        {
            Translate(command);
            return Task.FromResult(result);
        }

        public override Task<InterceptionResult<object>> ScalarExecutingAsync(DbCommand command, CommandEventData eventData, InterceptionResult<object> result, CancellationToken cancellationToken = default)
        {
            Translate(command);
            return Task.FromResult(result);
        }
    }
}
