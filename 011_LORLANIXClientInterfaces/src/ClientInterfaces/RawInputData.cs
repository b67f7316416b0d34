/*
 * Base for raw input records, holding the original text, when it was taken and a line number that
 * defaults to -1. The original text is readable only through IRawInputDataProperties.
 */
namespace LORLANIX.ClientInterfaces;

using System;
using System.Diagnostics.CodeAnalysis;

public abstract class RawInputData : IRawInputDataProperties
{
    readonly String _originalText;

    protected RawInputData(string originalText, DateTime timeStamp, int lineNumber = -1)
    {
        _originalText = originalText;
        TimeStamp = timeStamp;
        LineNumber = lineNumber;
    }

    string IRawInputDataProperties.OriginalText => _originalText;
    public DateTime TimeStamp { get; }
    public int LineNumber { get; }
}
