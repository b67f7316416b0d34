/*
 * Holds one settable handler property per supported event type, so each concrete set only assigns
 * handlers in its constructor while callers read them through the get-only IEventSet view. The
 * default and custom flags come from the runtime type, not from stored state.
 */
namespace LORLANIX.HL7.QueueWorker.Events.EventSets
{
    internal abstract class AbstractEventSet : IEventSet
    {
        public IA01 A01 { get; set; }
        public IA02 A02 { get; set; }
        public IA03 A03 { get; set; }
        public IA04 A04 { get; set; }
        public IA05 A05 { get; set; }
        public IA06 A06 { get; set; }
        public IA07 A07 { get; set; }
        public IA08 A08 { get; set; }
        public IA10 A10 { get; set; }
        public IA11 A11 { get; set; }
        public IA12 A12 { get; set; }
        public IA13 A13 { get; set; }
        public IA18 A18 { get; set; }
        public IA23 A23 { get; set; }
        public IA28 A28 { get; set; }
        public IA31 A31 { get; set; }
        public IA32 A32 { get; set; }
        public IA34 A34 { get; set; }
        public IA35 A35 { get; set; }
        public IA36 A36 { get; set; }
        public IA39 A39 { get; set; }
        public IA40 A40 { get; set; }
        public IA41 A41 { get; set; }
        public IA44 A44 { get; set; }
        public IA45 A45 { get; set; }
        public IT03 T03 { get; set; }

        /// <summary>
        /// True for DefaultEventSet and any subclass of it; each client set here derives from
        /// AbstractEventSet directly, so it reports false and IsCustom true.
        /// </summary>
        public bool IsDefault => this is DefaultEventSet;
        public bool IsCustom => !IsDefault;
    }
}
