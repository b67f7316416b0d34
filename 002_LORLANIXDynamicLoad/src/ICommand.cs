/*
 * One disposable database command: its type, text, table and parameters.
 */
using System;

namespace LORLANIX.DynamicLoad
{
    public interface ICommand : IDisposable
    {
        eCommandType CommandType { get; }
        string CommandText { get; }
        string TableName { get; }
        IParameters Parameters { get; set; }
    }
}
