/*
 * Type check that decides a match from the transmission's process event alone, not from the
 * message content.
 */
using static LORLANIX.ClientInterfaces.Transmission;

namespace LORLANIX.HL7.BIConvertor;

public class cMapTypeCheckDEF : IMapTypeCheck
{
    public bool Check(HL7Transmission transmission)
    {
        // Only R01 and R02 acknowledgements qualify.
        if (transmission.ProcessEvent == HL7EventType.R01 || transmission.ProcessEvent == HL7EventType.R02)
        {
            return true;
        }
        return false;
    }
}
