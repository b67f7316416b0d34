/*
 * Read-only view of a handler set, with one getter per supported event type and flags that tell
 * the stock set from client sets. The setters live on AbstractEventSet, so code holding only this
 * interface cannot swap handlers.
 */
namespace LORLANIX.HL7.QueueWorker.Events.EventSets
{
    internal interface IEventSet
    {
        IA01 A01 { get; }
        IA02 A02 { get; }
        IA03 A03 { get; }
        IA04 A04 { get; }
        IA05 A05 { get; }
        IA06 A06 { get; }
        IA07 A07 { get; }
        IA08 A08 { get; }
        IA10 A10 { get; }
        IA11 A11 { get; }
        IA12 A12 { get; }
        IA13 A13 { get; }
        IA18 A18 { get; }
        IA23 A23 { get; }
        IA28 A28 { get; }
        IA31 A31 { get; }
        IA32 A32 { get; }
        IA34 A34 { get; }
        IA35 A35 { get; }
        IA36 A36 { get; }
        IA39 A39 { get; }
        IA40 A40 { get; }
        IA41 A41 { get; }
        IA44 A44 { get; }
        IA45 A45 { get; }
        IT03 T03 { get; }

        bool IsDefault { get; }
        bool IsCustom { get; }
    }
}
