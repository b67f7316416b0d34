/*
 * Type check that decides a match from the transmission's process event alone, without reading the
 * message or the mapping's fields.
 */
using static LORLANIX.ClientInterfaces.Transmission;

namespace LORLANIX.HL7.BIConvertor;

public class cMapTypeCheckCPI : IMapTypeCheck
{
    public bool Check(HL7Transmission transmission)
    {
        // Matches CPI-only, A20 and A45 events; everything else fails.
        if (transmission.ProcessEvent == HL7EventType.CPIOnly || transmission.ProcessEvent == HL7EventType.A20 || transmission.ProcessEvent == HL7EventType.A45)
        {
            return true;
        }
        return false;
    }
}
