/*
 * Contract for a database connection: server and database identity, key generation, and running
 * commands singly or in batches, with results returned as DataSets, through a reader callback, or
 * as a scalar.
 */
using System;
using System.Data;

namespace LORLANIX.DynamicLoad
{
    public interface IDataAccess : IDisposable
    {
        string ServerName { get; }
        string DatabaseName { get; }
        string ConnectionString { get; }
        void Connect();
        long GetNextRecordKey();
        long GetNextLookUpKey();
        void ExecuteStatement(ICommand command);
        void ExecuteStatements(ICommands commands);
        DataSet RetrieveStatement(ICommand command);
        DataSet RetrieveStatements(ICommands commands);
        void ExecuteReader(ICommand command, Action<IDataReader> action);
        object ExecuteScalar(ICommand command);
    }
}
