/*
 * Delegate that reports a chosen message field along with its message.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs.EditEngineControls
{
    public delegate void MessageViewFieldSelectEvent(IMessage message, IMessageField messageField);
}
