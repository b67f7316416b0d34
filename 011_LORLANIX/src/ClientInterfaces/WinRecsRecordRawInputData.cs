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

    public IWinRecsRecord Record { get; }
}
