/*
 * Runs one interchange transaction through an IncomingInterfaceProcessor that is built from the
 * stored API and the caller's message log, and hands it the event recode from the processing
 * state.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.ClientInterfaces.Plugin;

namespace LORLANIX.ClientInterfaces
{
    public class BatchInterchangeRunner
    {
        private readonly IWinRecsApi api;

        public BatchInterchangeRunner(IWinRecsApi api)
        {
            this.api = api;
        }

        public IInterchangeResult Execute(IHL7ProcessingState processingState, IInterchangeMessages interchangeMessages,
            InterchangeTransaction transaction)
        {
            IInterchangeResult result = new InterchangeResult();
            // With no API, the freshly created default InterchangeResult is returned and nothing
            // is processed.
            if (api != null)
            {
                var processor = new IncomingInterfaceProcessor(api, interchangeMessages, true);
                result = processor.Execute(processingState.EventRecode, transaction, string.Empty);
            }

            return result;
        }
    }
}
