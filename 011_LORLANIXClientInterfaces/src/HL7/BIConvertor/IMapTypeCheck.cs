/*
 * Checks whether an HL7 transmission fits a particular mapping type.
 */
using static LORLANIX.ClientInterfaces.Transmission;

namespace LORLANIX.HL7.BIConvertor
{
    public interface IMapTypeCheck
    {
        bool Check(HL7Transmission transmission);
    }
}
