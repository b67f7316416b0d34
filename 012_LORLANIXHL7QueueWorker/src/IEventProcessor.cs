    /*
     * Declares a single entry point that processes one IHL7Event.
     */
    namespace LORLANIX.HL7.QueueWorker
    {
        internal interface IEventProcessor
        {
            void ProcessEvent(IHL7Event hl7_Event);
        }
    }
