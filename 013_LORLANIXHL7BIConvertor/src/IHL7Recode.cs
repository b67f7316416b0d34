/*
 * Declares a recode step that turns a value into a string, using state and set ID.
 */
namespace LORLANIX.HL7.BIConvertor
{
    public interface IHL7Recode
    {
        string Execute(IHL7ProcessingState hl7, int setID, string value);
    }
}
