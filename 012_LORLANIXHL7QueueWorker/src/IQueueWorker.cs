    /*
     * Public worker contract with a connection check that returns a bool, and an Execute call.
     */
    namespace LORLANIX.HL7.QueueWorker
    {
        public interface IQueueWorker
        {
            bool CheckConnect();
            void Execute();
        }
    }
