/*
 * Carries the original text, timestamp and line number of one raw input item.
 */
using System;

namespace LORLANIX.ClientInterfaces
{
    public interface IRawInputDataProperties
    {
        string OriginalText { get; }
        DateTime TimeStamp { get; }
        int LineNumber { get; }
    }
}
