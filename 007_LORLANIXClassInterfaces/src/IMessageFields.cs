/*
 * A disposable, enumerable list of message fields whose Include takes a field and returns an
 * IMessageField.
 */
namespace LORLANIX.ClassInterfaces
{
    public interface IMessageFields : System.Collections.Generic.IEnumerable<IMessageField>,
                                       System.Collections.IEnumerable,
                                       System.IDisposable
    {
        IMessageField Include(IMessageField messageField);
    }
}
