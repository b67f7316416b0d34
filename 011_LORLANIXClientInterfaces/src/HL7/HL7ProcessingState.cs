using LORLANIX.ClassInterfaces;
using LORLANIX.ClientInterfaces;
using LORLANIX.HL7.BIConvertor;

namespace LORLANIX.HL7;

/// <summary>
/// Represents the processing state for a Health Level Seven (HL7) message.
/// </summary>
/// <remarks>This class holds an HL7 message together with its module type, message and process events,
/// event recode and interchange result, for use during message processing.</remarks>
public class HL7ProcessingState : IHL7ProcessingState
{
    /// <summary>
    /// Resolves the process event and recode from the message's own event; until this runs both
    /// stay Invalid, so HasProcessEvent is false for a state built with the constructor alone.
    /// </summary>
    public static HL7ProcessingState Create(ProcessEventAndRecodeGetter processEventAndRecodeGetter, HMessage message)
    {
        var state = new HL7ProcessingState(message);

        var (processEvent, eventRecode) = processEventAndRecodeGetter.GetProcessEventAndRecode(state.MessageEvent);

        state.ProcessEvent = processEvent;
        state.EventRecode = eventRecode;

        return state;
    }

    public HL7ProcessingState(HMessage message)
    {
        Message = message;
        // Every derived field starts as None or null; ModuleType is settable and must be
        // assigned by the caller before mapped fields are read.
        ModuleType = eModuleType.None;
        ProcessEvent = HL7EventType.None;
        EventRecode = HL7EventRecodeType.None;
        InterchangeResult = null;
    }

    public HMessage Message { get; }

    public bool HasMessageEvent => MessageEvent != HL7EventType.None;

    public bool HasProcessEvent => ProcessEvent != HL7EventType.None;

    /// <summary>
    /// Read live from the message on each access, so it always reflects the message's event rather
    /// than a copy taken at construction.
    /// </summary>
    public HL7EventType MessageEvent => Message.Event;

    public eModuleType ModuleType { get; set; }

    public HL7EventType ProcessEvent { get; private set; }

    public HL7EventRecodeType EventRecode { get; private set; }

    public IInterchangeResult InterchangeResult { get; set; }
}
