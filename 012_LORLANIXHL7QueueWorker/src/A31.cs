namespace LORLANIX.HL7.QueueWorker
{
    /// <summary>
    ///  Processing of A31 = Patient Update Record
    ///  We will use the same handler
    /// </summary>
    class A31 : A28, IA31
    {
        /// <summary>
        /// Only the event type differs from A28; the module checks and the processing are
        /// inherited.
        /// </summary>
        public override HL7EventType EventType { get { return HL7EventType.A31; } }
         
    }
}
