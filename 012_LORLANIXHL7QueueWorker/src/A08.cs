
/*
 * Reuses the A01 processing unchanged for A08 events, overriding only the reported event type.
 */
namespace LORLANIX.HL7.QueueWorker
{   
    internal class A08 : A01, IA08
    {
        public override HL7EventType EventType => HL7EventType.A08;
    }
}
