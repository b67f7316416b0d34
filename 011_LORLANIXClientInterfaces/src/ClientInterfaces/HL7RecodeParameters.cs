/*
 * Immutable bundle of the HL7 message, set ID, value, module type and process event handed to a
 * recode step. The constructor is private, so instances come only from CreateParameters or from
 * NewValue, which derives a copy instead of mutating the original.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.HL7;

namespace LORLANIX.ClientInterfaces
{
    public class HL7RecodeParameters : IHL7RecodeParameters
    {
        public static HL7RecodeParameters CreateParameters(HMessage message, int setID, string value, eModuleType moduleType, HL7EventType processEvent)
        {
            return new HL7RecodeParameters(message, setID, value, moduleType, processEvent);
        }

        HL7RecodeParameters(HMessage message, int setID, string value, eModuleType moduleType, HL7EventType processEvent)
        {
            ModuleType = moduleType;
            ProcessEvent = processEvent;
            Message = message;
            SetID = setID;
            Value = value;
        }
        
        public eModuleType ModuleType { get; }
        public HL7EventType ProcessEvent { get; }
        public HMessage Message { get; }
        public int SetID { get; }
        public string Value { get; }

        /// <summary>
        /// Returns a new instance that keeps the message, module type, event and set ID, so a
        /// recode result replaces only the value. The second overload also replaces the set ID.
        /// </summary>
        public HL7RecodeParameters NewValue(string value)
        {
            return new HL7RecodeParameters(Message, SetID, value, ModuleType, ProcessEvent);
        }
        public HL7RecodeParameters NewValue(string value, int setID)
        {
            return new HL7RecodeParameters(Message, setID, value, ModuleType, ProcessEvent);
        }
    }
}
