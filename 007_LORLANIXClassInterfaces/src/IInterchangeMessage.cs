namespace LORLANIX.ClassInterfaces
{
    /// <summary>
    /// One read-only interchange log entry, tying a message type and text to a layout,
    /// transmission, line number, module, record, occurrence and field.
    /// </summary>
    public interface IInterchangeMessage
    {
        long LayoutID { get; }
        InterchangeMessageType MessageType { get; }
        string MessageText { get; }
        string Transmission { get; }
        int LineNumber { get; }
        eModuleID ModuleID { get; }
        long RecordID { get; }
        int Occurrence { get; }
        int FieldID { get; }
    }
}
