
namespace LORLANIX.HL7.QueueWorker
{
    // code is a clone of IA08, so should be identical to IA08 
    internal class A10 : A01, IA10
    {
        /// <summary>
        /// Handles A10 by reusing A01 processing unchanged.
        /// </summary>
        public override HL7EventType EventType => HL7EventType.A10;
    }
}
