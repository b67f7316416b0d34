using System;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Arguments of EditEngineCreateEvent/DeleteEvent/SelectEvent and EMTDeleteEvent/SelectEvent (_Common.cs):
    /// the handlers read the record key of the list row the event is about.
    /// </summary>
    public class EditEngineCreateEventArgs : EventArgs
    {
        public EditEngineCreateEventArgs(long recordKey) { RecordKey = recordKey; }
        public long RecordKey { get; private set; }
    }

    public class EditEngineDeleteEventArgs : EventArgs
    {
        public EditEngineDeleteEventArgs(long recordKey) { RecordKey = recordKey; }
        public long RecordKey { get; private set; }
    }

    public class EditEngineSelectEventArgs : EventArgs
    {
        public EditEngineSelectEventArgs(long recordKey) { RecordKey = recordKey; }
        public long RecordKey { get; private set; }
        public bool Cancel { get; set; }
    }

    public class EMTListEventArgs : EventArgs
    {
        public EMTListEventArgs(long recordKey) { RecordKey = recordKey; }
        public long RecordKey { get; private set; }
    }
}
