using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.EditsRules;
using Microsoft.Data.SqlClient;
using Xunit;

namespace EditsRules.Tests
{
    /// <summary>
    /// The Release of Information request number (cGetRequestNumber, run by ROI_SetRequestNumber when a requester is typed): its
    /// batch takes the year's first number, then counts up in a WHILE loop that retries while @@ROWCOUNT says the stored number moved.
    /// </summary>
    public class RequestNumberTests
    {
        private static readonly string Db = Environment.GetEnvironmentVariable("WINRECS_TEST_DB") ?? "winrecs";

        [Fact]
        public void RequestNumber_StartsTheYearAtOneAndCountsUp()
        {
            cDataAccessFactory.Create(false, eDataSource.MSSQL, "localhost", Db);
            try
            {
                Assert.Null(cGetRequestNumber.Execute(0));
                Assert.Equal("19990000000001", Number(1999));
                Assert.Equal("19990000000002", Number(1999));
                Assert.Equal("19990000000003", Number(1999));
            }
            finally
            {
                using (var connection = new SqlConnection("Data Source=localhost;Initial Catalog=" + Db))
                using (var command = new SqlCommand("delete from roi_requestid where requestyear = 1999", connection))
                {
                    connection.Open();
                    command.ExecuteNonQuery();
                }
            }
        }

        private static string Number(long year) => Convert.ToString(cGetRequestNumber.Execute(year).Tables[0].Rows[0][0]);
    }
}
