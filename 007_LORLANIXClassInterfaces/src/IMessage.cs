/*
 * One disposable message: a Guid identity, a type, a key, a number, text and rule text, and a list
 * of related fields. Display, freshness and occurrence number stay settable after creation.
 */
namespace LORLANIX.ClassInterfaces
{
    public interface IMessage : System.IDisposable
    {
        bool ShowMessage { get; set; }
        bool FreshMessage { get; set; }
        int OccurrenceNumber { get; set; }

        //System key - unique
        System.Guid MessageID { get; }

        eMessageType MessageType { get; }
        string MessageKey { get; }
        string MessageNumber { get; }
        string MessageText { get; }
        string RuleNumber { get; }
        string RuleText { get; }
        IMessageFields MessageFields { get; }
    }
}
