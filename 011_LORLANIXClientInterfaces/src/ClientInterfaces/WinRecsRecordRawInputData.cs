namespace LORLANIX.ClientInterfaces;

using System;
using LORLANIX.ClientInterfaces.Plugin;

public partial class WinRecsRecordRawInputData : RawInputData, IRawInputDataProperties
{
    /// <summary>
    /// Chains to a constructor defined in the other part of this partial class.
    /// </summary>
    public WinRecsRecordRawInputData(IWinRecsRecord record, int lineNumber = -1) : this(record, DateTime.Now, lineNumber)
    {
    }

    /// <summary>
    /// The record stands in for the text; its key is the original text shown in messages.
    /// </summary>
    public WinRecsRecordRawInputData(IWinRecsRecord record, DateTime timeStamp, int lineNumber = -1) : base(
        record?.RecordKey.ToString(), timeStamp, lineNumber)
    {
        Record = record;
    }

    public IWinRecsRecord Record { get; }
}
