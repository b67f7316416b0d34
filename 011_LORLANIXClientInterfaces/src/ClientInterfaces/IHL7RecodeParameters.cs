/*
 * Inputs to an HL7 recode: the message, segment set ID, current value, module type and process
 * event. NewValue returns a parameter object with another value and, optionally, another set ID.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.HL7;

namespace LORLANIX.ClientInterfaces
{
    public interface IHL7RecodeParameters
    {
        HMessage Message { get; }
        int SetID { get; }
        string Value { get; }
        eModuleType ModuleType { get; }
        HL7EventType ProcessEvent { get; }
        HL7RecodeParameters NewValue(string value);
        HL7RecodeParameters NewValue(string value, int setID);
    }
}
