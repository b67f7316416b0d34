using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using Xunit;

/// <summary>
/// Runs against the local PostgreSQL database "winrecs" (db/setup-db.sh) through the data layer as the program calls it.
/// The tests of this class run one after another, as they share the process-wide cDataAccess settings.
/// </summary>
public class DatabaseTests
{
    private static IDataAccess Connect(string databaseName = "winrecs")
    {
        Assert.True(cDataAccessFactory.Create(false, eDataSource.MSSQL, "localhost", databaseName));
        return cDataAccess.GetInstance();
    }

    private static void CreateScratchTable(IDataAccess dataAccess)
    {
        dataAccess.ExecuteStatement(new cCommand(eCommandType.TextStatement,
            "CREATE TABLE IF NOT EXISTS T_DataAccessTest (RecordID bigint, Code varchar(20), Note varchar(50), Num int)"));
    }

    [Fact]
    public void ParameterizedInsert_IsReadBack()
    {
        var dataAccess = Connect();
        CreateScratchTable(dataAccess);
        long key = dataAccess.GetNextRecordKey();

        var insert = new cCommand(eCommandType.TextStatement, "insert into [T_DataAccessTest] ([RecordID], [Code], [Note], [Num]) values (@key, @code, @note, @num)");
        insert.Parameters.Include(new cParameter("@key", DbType.Int64, 0, key));
        insert.Parameters.Include(new cParameter("@code", DbType.String, 20, "O'Neil"));
        insert.Parameters.Include(new cParameter("@note", DbType.String, 50, null));
        insert.Parameters.Include(new cParameter("@num", DbType.Int32, 0, "7"));
        cDataAccess.GetInstance().ExecuteStatement(insert);

        var select = new cCommand(eCommandType.TextAdHocQuery, "select [Code], [Note], [Num] from dbo.[T_DataAccessTest] with (nolock) where [RecordID] = @key");
        select.Parameters.Include(new cParameter("@key", DbType.Int64, 0, key));
        DataSet ds = cDataAccess.GetInstance().RetrieveStatement(select);

        DataRow row = Assert.Single(ds.Tables[0].Rows.Cast<DataRow>());
        Assert.Equal("O'Neil", row["Code"]);
        Assert.Equal(System.DBNull.Value, row["Note"]);
        Assert.Equal(7, System.Convert.ToInt32(row["Num"]));
    }

    [Fact]
    public void GetNextRecordKey_Increases()
    {
        var dataAccess = Connect();
        long first = dataAccess.GetNextRecordKey();
        long second = cDataAccess.GetInstance().GetNextRecordKey();
        Assert.True(second > first, $"{second} > {first}");
    }

    [Fact]
    public void CheckConnect_FalseForMissingDatabase()
    {
        Assert.False(Connect("no_such_database_here").CheckConnect());
        Assert.True(Connect().CheckConnect());
    }

    [Fact]
    public void TopIsNullAndBrackets_ReturnTheRightRows()
    {
        var dataAccess = Connect();
        CreateScratchTable(dataAccess);
        string code = "T" + dataAccess.GetNextRecordKey();
        for (int i = 1; i <= 4; i++)
        {
            var insert = new cCommand(eCommandType.TextStatement, "insert into [T_DataAccessTest] ([Code], [Note], [Num]) values (@code, @note, @num)");
            insert.Parameters.Include(new cParameter("@code", DbType.String, 20, code));
            insert.Parameters.Include(new cParameter("@note", DbType.String, 50, i == 2 ? null : "n" + i));
            insert.Parameters.Include(new cParameter("@num", DbType.Int32, 0, i));
            dataAccess.ExecuteStatement(insert);
        }

        var select = new cCommand(eCommandType.TextAdHocQuery,
            "select top 2 [Num], ISNULL([Note], 'none') as [Note] from [dbo].[T_DataAccessTest] with (nolock) where [Code] = @code and [Num] > @min order by [Num] desc");
        select.Parameters.Include(new cParameter("@code", DbType.String, 20, code));
        select.Parameters.Include(new cParameter("@min", DbType.Int32, 0, 1));
        DataTable table = dataAccess.RetrieveStatement(select).Tables[0];

        Assert.Equal(new[] { "4:n4", "3:n3" }, table.Rows.Cast<DataRow>().Select(r => $"{r["Num"]}:{r["Note"]}"));

        select = new cCommand(eCommandType.TextAdHocQuery,
            "select top (1) ISNULL([Note], 'none') from [T_DataAccessTest] where [Code] = @code and [Num] = 2");
        select.Parameters.Include(new cParameter("@code", DbType.String, 20, code));
        Assert.Equal("none", dataAccess.ExecuteScalar(select));
    }
}
