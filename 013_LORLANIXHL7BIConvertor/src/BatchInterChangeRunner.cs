/*
 * Runs one batch interchange for a parsed HL7 message. When an API object was supplied, it passes
 * the messages and the transaction to an IncomingInterfaceProcessor, keyed by the event recode in
 * the processing state, and returns that processor's result.
 */
using LORLANIX.ClientInterfaces;
using LORLANIX.ClientInterfaces.Plugin;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.HL7.BIConvertor
{

    public class BatchInterchangeRunner
    {
        private readonly IWinRecsApi api;
        private readonly InterchangeLayoutFactory interchangeLayoutFactory;


        public BatchInterchangeRunner(IWinRecsApi api, InterchangeLayoutFactory interchangeLayoutFactory)
        {
            this.api = api;
            this.interchangeLayoutFactory = interchangeLayoutFactory;
        }

        public IInterchangeResult Execute(IHL7ProcessingState processingState, IInterchangeMessages interchangeMessages, InterchangeTransaction transaction)
        {
            // Without an API no work is done and this result, built from two zeros, is returned.
            IInterchangeResult result = new InterchangeResult(0, 0);

            // win recs 
            if (api != null) {                
                var incomingInterfaceProcessor = new IncomingInterfaceProcessor(api, interchangeMessages, updateFile: true);
                result = incomingInterfaceProcessor.Execute(processingState.EventRecode, transaction);
            }
            
            return result;
        }
    }
    
}
