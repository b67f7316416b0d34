/*
 * Reuses all of A34's processing and only reports its event type as A18.
 */
namespace LORLANIX.HL7.QueueWorker;

//        -------------------------
//        Patient Record Merge
//        -------------------------
internal class A18 : A34, IA18
{
    public override HL7EventType EventType => HL7EventType.A18;
}
