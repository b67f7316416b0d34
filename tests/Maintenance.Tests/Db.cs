using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using Microsoft.Data.SqlClient;
using Xunit;

/// <summary>
/// The local PostgreSQL database (db/setup-db.sh): "winrecs", or the name in WINRECS_TEST_DB. Reached through the
/// program's data layer (cDataAccess), as the program sets it up.
/// </summary>
internal static class Db
{
    internal static readonly string Name = Environment.GetEnvironmentVariable("WINRECS_TEST_DB") is string name && name.Length > 0 ? name : "winrecs";

    internal static IDataAccess Connect()
    {
        Assert.True(cDataAccessFactory.Create(false, eDataSource.MSSQL, "localhost", Name));
        return cDataAccess.GetInstance();
    }

    /// <summary>Runs SQL with values @p0, @p1, ... and returns the first column of the first row (or null).</summary>
    internal static object Scalar(string sql, params object[] values)
    {
        var command = new SqlCommand(sql);
        for (int i = 0; i < values.Length; i++)
        {
            command.Parameters.AddWithValue("@p" + i, values[i] ?? DBNull.Value);
        }
        return Connect().ExecuteScalar(command);
    }

    /// <summary>A code not used by earlier runs against the same database.</summary>
    internal static string NewCode(string prefix) => prefix + (DateTime.UtcNow.Ticks / 10000 % 100000000);
}

[CollectionDefinition("db", DisableParallelization = true)]
public class DbCollection
{
}
