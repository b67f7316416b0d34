/*
 * Declares a yes-or-no test made against the current HL7 processing state.
 */
namespace LORLANIX.HL7.BIConvertor
{
    public interface IMapTypeCheck
    {
        bool Check(IHL7ProcessingState hl7);
    }

}
