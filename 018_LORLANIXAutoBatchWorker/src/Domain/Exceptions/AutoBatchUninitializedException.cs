/*
 * Exception type with only a parameterless constructor and no message of its own.
 */
using System;

namespace LORLANIX.AutoBatchWorker.Domain.Exceptions
{
    class AutoBatchUninitializedException : Exception
    {
        public AutoBatchUninitializedException() : base() { }
    }
}
