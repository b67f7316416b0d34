/*
 * Disposable writer bound to one target and file name that accepts entries.
 */
using System;

namespace LORLANIX.Utils.Logging
{
    public interface ILogWriter : IDisposable
    {
        ILogTarget Target { get; }
        string FileName { get; }

        void Log(ILogEntry entry);
    }
}
