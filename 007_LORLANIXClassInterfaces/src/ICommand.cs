/*
 * A disposable command with a read-only type and table name, and a settable text, timeout and
 * parameter set.
 */
using System;
using System.Data;


namespace LORLANIX.ClassInterfaces
{
    public interface ICommand : IDisposable
    {
        eCommandType CommandType { get; }
        Int32 CommandTimeout { get; set; }
        String CommandText { get; set; }
        String TableName { get; }

        IParameters Parameters { get; set; }

    }
}
