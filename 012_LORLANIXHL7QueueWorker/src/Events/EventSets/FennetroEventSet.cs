/*
 * Builds a client handler set in which all slots but two hold new stock handlers; because it does
 * not derive from DefaultEventSet, it reports IsCustom even though most slots match the stock set.
 */
namespace LORLANIX.HL7.QueueWorker.Events.EventSets
{
    using LORLANIX.HL7.QueueWorker.Events.EventTypes.AEvents.A02.Custom;

    /// <summary>
    /// Same as the default set except A02 and A06, which use Fennetro handlers.
    /// </summary>
    internal class FennetroEventSet : AbstractEventSet, IEventSet
    {
        /// <summary>
        /// Every slot is assigned here because the inherited auto-properties start as null, so a
        /// dropped line would leave that event's property null.
        /// </summary>
        public FennetroEventSet()
        {
            A01 = new A01();
            // FennetroA02 follows the same module check and record flow as DalroNixA02, but it has
            // no transfer worksheet step.
            A02 = new FennetroA02();
            A03 = new A03();
            A04 = new A04();
            A05 = new A05();
            A06 = new FennetroA06();
            A07 = new A07();
            A08 = new A08();
            A10 = new A10();
            A11 = new A11();
            A12 = new A12();
            A13 = new A13();
            A18 = new A18();
            A23 = new A23();
            A28 = new A28();
            A31 = new A31();
            A32 = new A32();
            A34 = new A34();
            A35 = new A35();
            A36 = new A36();
            A39 = new A39();
            A40 = new A40();
            A41 = new A41();
            A44 = new A44();
            A45 = new A45();
            T03 = new T03();
        }
    }
}
