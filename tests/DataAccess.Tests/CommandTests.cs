using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using Microsoft.Data.SqlClient;
using Xunit;

public class CommandTests
{
    [Fact]
    public void CreateCommandSql_BuildsTextCommandWithTypedParameters()
    {
        var command = new cCommand(eCommandType.TextStatement, "update VH_Record set UserCode = @code where RecordID = @id", "", 30);
        command.Parameters.Include(new cParameter("@code", DbType.String, 10, "ABC"));
        command.Parameters.Include(new cParameter("@id", DbType.Int64, 0, "42"));
        command.Parameters.Include(new cParameter("@code", DbType.String, 10, "second"));
        command.Parameters.Include(new cParameter("@flag", DbType.Boolean, 0, true));

        SqlCommand sql = cCreateCommandSQL.Create(new SqlConnection(), command);

        Assert.Equal(command.CommandText, sql.CommandText);
        Assert.Equal(CommandType.Text, sql.CommandType);
        Assert.Equal(30, sql.CommandTimeout);
        // a repeated name keeps the first value; an unmapped DbType is dropped
        Assert.Equal(2, sql.Parameters.Count);
        Assert.Equal(SqlDbType.VarChar, sql.Parameters["@code"].SqlDbType);
        Assert.Equal("ABC", sql.Parameters["@code"].Value);
        Assert.Equal(SqlDbType.BigInt, sql.Parameters["@id"].SqlDbType);
        Assert.Equal(42L, sql.Parameters["@id"].Value);
    }

    [Fact]
    public void CreateCommandSql_ValueListGivesEachValueItsOwnParameter()
    {
        var command = new cCommand(eCommandType.ParameterizedQuery, "select RecordID from VH_Record where UserCode in (@codes0, @codes1)");
        command.Parameters.Include(new cParameter("@codes", DbType.String, 10, new[] { "ABC", "DEF" }) { IsValueList = true });

        SqlCommand sql = cCreateCommandSQL.Create(new SqlConnection(), command);

        Assert.Equal(2, sql.Parameters.Count);
        Assert.Equal("ABC", sql.Parameters["@codes0"].Value);
        Assert.Equal("DEF", sql.Parameters["@codes1"].Value);
    }

    [Fact]
    public void CreateCommandSql_StoredProcedureAndBlankText()
    {
        var proc = new cCommand(eCommandType.StoredProcedure, "NewRecordKey");
        Assert.Equal(CommandType.StoredProcedure, cCreateCommandSQL.Create(new SqlConnection(), proc).CommandType);
        Assert.Null(cCreateCommandSQL.Create(new SqlConnection(), new cCommand(eCommandType.TextStatement, "  ")));
    }
}
