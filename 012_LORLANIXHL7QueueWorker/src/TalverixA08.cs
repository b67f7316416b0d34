
namespace LORLANIX.HL7.QueueWorker
{

    /// <summary>
    /// Handles A08 by reusing TalverixA01 processing unchanged.
    /// </summary>
    internal class TalverixA08 : TalverixA01, IA08
    {
        public override HL7EventType EventType => HL7EventType.A08;
    }
}
