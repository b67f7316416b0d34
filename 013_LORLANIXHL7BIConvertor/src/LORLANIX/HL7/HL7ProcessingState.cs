/*
 * Carries a parsed HL7 message through conversion together with the events derived from it. Create
 * looks the message's event up in HL7_EventList through ProcessEventAndRecodeGetter and stores the
 * process event and event recode found there. The plain constructor leaves both at None.
 */
using LORLANIX.ClassInterfaces;

using LORLANIX.HL7.BIConvertor;

namespace LORLANIX.HL7
{
    public class HL7ProcessingState : IHL7ProcessingState
    {
        public static HL7ProcessingState Create(HMessage message)
        {
            var processingState = new HL7ProcessingState(message);

            // An event with no table row yields None for both, so HasProcessEvent is then false.
            var processRecode = ProcessEventAndRecodeGetter.GetProcessEventAndRecode(processingState.MessageEvent);
            processingState.ProcessEvent = processRecode.ProcessEvent;
            processingState.EventRecode = processRecode.EventRecode;
            
            return processingState;
        }

        public HL7ProcessingState(HMessage message)
        {
            Message = message;
            ModuleType = eModuleType.None;
            ProcessEvent = HL7EventType.None;
            EventRecode = HL7EventRecodeType.None;
            InterchangeResult = null;
        }

        public HMessage Message { get; }
        public bool HasMessageEvent => MessageEvent != HL7EventType.None;
        public bool HasProcessEvent => ProcessEvent != HL7EventType.None;

        public HL7EventType MessageEvent => Message.Event;
        public eModuleType ModuleType { get; set; }
        public HL7EventType ProcessEvent { get; private set; }
        public HL7EventRecodeType EventRecode { get; private set; }
        public IInterchangeResult InterchangeResult { get; set; }

    }
}
