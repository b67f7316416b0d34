/*
 * Contract for an event handler: its event type, a module-ID lookup and processing, the last two
 * taking the EventProcessor.
 */
namespace LORLANIX.HL7.QueueWorker
{
    using LORLANIX.ClassInterfaces;

    internal interface IHL7Event
    {
        HL7EventType EventType { get; }
        eModuleID GetModuleID(EventProcessor eventProcessor);
        void ProcessEvent(EventProcessor eventProcessor);
    }
}
