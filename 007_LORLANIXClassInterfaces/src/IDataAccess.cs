/*
 * Declares a disposable database gateway that exposes its server, database and connection string
 * and offers a connection check. It generates the next record, look-up and batch keys and default
 * chart, encounter and registration numbers. Commands run singly or as an ICommands set and return
 * nothing, a DataSet, an object, an Int32 (also as a Task), or a single DataRow, or they call back
 * once per IDataRecord or DataRow.
 */
using System;
using System.Data;
using Microsoft.Data.SqlClient;
using System.Threading.Tasks;
namespace LORLANIX.ClassInterfaces
{
    public interface IDataAccess : IDisposable
    {
        String ServerName { get; }
        String DatabaseName { get; }
        String ConnectionString { get; }

        Boolean CheckConnect();

        Int64 GetNextRecordKey();

        Int64 GetNextLookUpKey();
        Int64 GetNextBatchKey();
        String GetNewChartNumberDefault();

        String GetNewEncountertNumberDefault(eModuleType moduleType, Int64 InstitutionKey);

        String GetNewUniqueRegistrationDefault_CCRS(String institutionNumber, String useDate);

        void ExecuteStatement(ICommand command);

        void ExecuteStatements(ICommands commands);

        DataSet RetrieveStatement(ICommand command);

        DataSet RetrieveStatements(ICommands commands);

        void ExecuteReader(ICommand command, Action<IDataRecord> action);

        Object ExecuteScalar(ICommand command);

        Int32 ExecuteNonQuery(ICommand command);

        Task<Int32> ExecuteNonQueryAsync(ICommand command);
        void ExecuteQuery(ICommand command, Action<DataRow> action);

        DataRow ExecuteQuerySingleton(ICommand command);


        /// <summary>
        /// These three overloads take a Microsoft.Data.SqlClient SqlCommand directly instead of the
        /// ICommand abstraction.
        /// </summary>
        void ExecuteStatement(SqlCommand command);


        DataSet RetrieveStatement(SqlCommand command);


        Object ExecuteScalar(SqlCommand command);

    }
}
