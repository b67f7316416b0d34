/*
 * Picks the handler set for a client profile and builds a new one on every call; any profile
 * without its own case, unlisted enum values included, gets DefaultEventSet.
 */
namespace LORLANIX.HL7.QueueWorker.Events.EventSets
{
    using LORLANIX.ClassInterfaces;
    using LORLANIX.HL7.QueueWorker.Events.EventSets.SupportedEventSets;

    internal static class EventSetFactory
    {
        public static IEventSet Create(eClientProfile client)
        {
            return client switch
            {
                eClientProfile.Dalronix => new DalroNixEventSet(),
                eClientProfile.Talverix => new TalveRixEventSet(),
                eClientProfile.Fennetro => new FennetroEventSet(),
                eClientProfile.PrivoLix => new PrivoLixEventSet(),
                _ => new DefaultEventSet()
            };
        }
    }
}
