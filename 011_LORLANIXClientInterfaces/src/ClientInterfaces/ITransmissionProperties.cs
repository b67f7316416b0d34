/*
 * Read-only view of a transmission: its original text, time stamp and line number.
 */
using System;

namespace LORLANIX.ClientInterfaces
{
    public interface ITransmissionProperties
    {
        string OriginalText { get; }
        DateTime TimeStamp { get; }
        int LineNumber { get; }
    }
}
