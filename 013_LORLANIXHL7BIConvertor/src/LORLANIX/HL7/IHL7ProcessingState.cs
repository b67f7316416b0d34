/*
 * Declares the state held while an HL7 message is processed: the message, its event flags and
 * event types, an event recode, and the interchange result.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.HL7
{
    public interface IHL7ProcessingState
    {
        HMessage Message { get; }
        bool HasMessageEvent { get; }
        bool HasProcessEvent { get; }
        HL7EventType MessageEvent { get; }

        /// <summary>
        /// ModuleType and InterchangeResult are the only settable members, so they are the only
        /// ones callers can change through this interface.
        /// </summary>
        eModuleType ModuleType { get; set; }
        HL7EventType ProcessEvent { get; }
        HL7EventRecodeType EventRecode { get; }
         IInterchangeResult InterchangeResult { get; set; }
    }

}
