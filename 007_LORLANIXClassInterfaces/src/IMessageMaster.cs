/*
 * A disposable, read-only message template with key, type, number and text, but no rule text,
 * fields or flags.
 */
namespace LORLANIX.ClassInterfaces
{
    public interface IMessageMaster : System.IDisposable
    {
        string MessageKey { get; }
        eMessageType MessageType { get; }
        string MessageNumber { get; }
        string MessageText { get; }
    }
}
